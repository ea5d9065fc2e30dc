using UnityEngine;

/* 

	Since the Bitmap Font Manager was using an element file to key off with numbers, it needs clear coloring, where the numbers
	between 0 to 255 RGBA depend on which element's meshes reference the vertex in its file. This stores the difference
	between an object's colors and its lit colors. Whenever the color's are altered, call UpdateVertexColours() from 
	somewhere to update.

*/

public class VertexColourExtra : MonoBehaviour
{
	public int[] vertices;
	public int[] vertices2 = new int[]{};

	
	public bool sharedMesh = false;
	
	void Start()
	{
	}
	
	void OnValidate()
	{
	}

	/// <summary>
	/// Private, unlike the public method of the same name in VertexColour and VertexColour2, so
	/// other classes cannot call it.
	/// </summary>
	private void UpdateVertexColours()
	{
	}
}
