using UnityEngine;

/** 
 * Utilities related to displaying UI components. 
 */
public class UI
{
	/*
		Changes the vertices in this renderer and all children so that they
		move this object relative to the screen. If no Anchor is specified, 
		the object will be directly moved to the pixels of the position.
	*/
	public enum Anchor { 
		/// <summary>
		/// The enum is row-major on a 3×3 grid: value / 3 gives the row and value % 3 the column,
		/// so MIDDLE_RIGHT = 5 is row 1, column 2.
		/// </summary>
		TOP_LEFT, TOP_CENTER, TOP_RIGHT, 
		MIDDLE_LEFT, MIDDLE_CENTER, MIDDLE_RIGHT, 
		BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT,
	};
	
	//	physics junk!
	public static float bounceBack_frequency = 4.0f;
	/// <summary>
	/// Amplitude starts at 0, frequency at 4 and lambda at 4.6.
	/// </summary>
	public static float bounceBack_amplitude = 0;
	public static float bounceBack_lambda = 4.6f;
	/// <summary>
	/// Stays null until something assigns it.
	/// </summary>
	public static Camera mainCamera = null;
	private static float camScale;
	/// <summary>
	/// A static scale shared by all callers; WordArt multiplies its pixel offsets by it.
	/// </summary>
	public static float uiScale = 1.0f;
	
	
	//	this is some junk you need to call before moving stuff around
	public static void SetupCamera()
	{
	}
	
		// screen position
	public static void MoveToScreen(Renderer uiElement, Vector3 screenPos)
	{
	}
	
	public static void MoveToScreen(Renderer uiElement, Vector3 screenPos, Anchor type)
	{
	}
	
	public static void MoveToScreen(Renderer uiElement, Vector3 screenPos, Anchor type, Vector2 margin)
	{
	}
	
	/// <summary>
	/// The Transform overload, beside the Renderer overloads above that take the same position,
	/// anchor and margin.
	/// </summary>
	public static void MoveToScreen(Transform uiElement, Vector3 screenPos, Anchor type, Vector2 margin)
	{
	}
		
		// pixel position
	public static void MoveToPixel(Renderer uiElement, Vector3 pixelPos)
	{
	}
	
	public static void MoveToPixel(Renderer uiElement, Vector3 pixelPos, Anchor type)
	{
	}
	
	public static void MoveToPixel(Renderer uiElement, Vector3 pixelPos, Anchor type, Vector2 margin)
	{
	}
	
	public static void MoveToPixel(Transform uiElement, Vector3 pixelPos, Anchor type, Vector2 margin)
	{
	}
	
	// in-place stuff, making things sweet
	public static void  VertexScale(Transform uiElement, float sx, float sy, float sz)
	{
	}
	
	public static void  VertexScale(Transform uiElement, Vector3 scale)
	{
	}
	
	public static void  RecursiveVertexScale(Transform uiElement, float sx, float sy, float sz)
	{
	}
	
	public static void  RecursiveMarkDynamic(Transform uiElement)
	{
	}	
	
	public static void  RecursiveSetVertexAlpha( Transform uiElement, float alpha)
	{
	}
	
	public static void  ChildrenSetVertexAlpha( Transform uiElement, float alpha)
	{
	}
	
        /// <summary>
        /// Taken by ref, so the callee can replace the caller's Material variable itself.
        /// </summary>
        public static void  ChildrenSetMaterial( Transform uiElement,  ref Material newMaterial)
	{
	}
	
	public static void  SetVertexAlpha( Transform uiElement, float alpha)
	{
	}
	
	/// <summary>
	/// Overloaded for TextMesh and BitmapText so callers set text the same way for both.
	/// </summary>
	public static void  SetText( TextMesh textMesh,  string  str)
	{
	}
	
	public static void  SetText( BitmapText text,  string  str)
	{
	}
}
