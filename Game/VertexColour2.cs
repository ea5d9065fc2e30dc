using UnityEngine;

/* 

	Since the Bitmap Font Manager was using an element file to key off with numbers, it needs clear coloring, where the numbers
	between 0 to 255 RGBA depend on which element's meshes reference the vertex in its file. This stores the difference
	between an object's colors and its lit colors. Whenever the color's are altered, call UpdateVertexColours() from 
	somewhere to update.

*/

public class VertexColour2 : MonoBehaviour
{
	/// <summary>
	/// glow sits beside vertices and glow2 beside vertices2, and both start at 0.
	/// </summary>
	public float glow = 0;
	
	//	these point to the indexes of the stars inside the vertices array
	public int[] vertices;
	
	public float glow2 = 0;
	/// <summary>
	/// Starts as an empty array rather than null.
	/// </summary>
	public int[] vertices2 = new int[]{};
	
	public bool sharedMesh = false;
	
	void Start()
	{
	}
	
	void OnValidate()
	{
	}

	public void UpdateVertexColours()
	{
	}
}
