using UnityEngine;

/* 

	Since the Bitmap Font Manager was using an element file to key off with numbers, it needs clear coloring, where the numbers
	between 0 to 255 RGBA depend on which element's meshes reference the vertex in its file. This stores the difference
	between an object's colors and its lit colors. Whenever the color's are altered, call UpdateVertexColours() from 
	somewhere to update.

*/

public class VertexColour : MonoBehaviour
{
	//	these point to the indexes of the stars inside the vertices array
	public int[] vertices;
	/// <summary>
	/// Starts as an empty array rather than null; vertices has no initializer.
	/// </summary>
	public int[] vertices2 = new int[]{};
	
	public bool sharedMesh = false;
	
	void Start()
	{
	}
	
	/// <summary>
	/// Unity calls OnValidate in the editor when a serialized value changes.
	/// </summary>
	void OnValidate()
	{

	}

	/// <summary>
	/// Public so other code can refresh the colours after changing them.
	/// </summary>
	public void UpdateVertexColours()
	{
	}
}
