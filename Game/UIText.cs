using UnityEngine;

using System;

/* 
	This component takes in a set of PNG images or a bitmapped font and replicates function of the TextMesh class using
	bitmaps. Speed tests revealed that the TextMesh was slow, but this, this is fast. Also retina sharp.
*/

public class UIText : MonoBehaviour
{
	public PackedImage packedImage;

	// hack to merge backgrounds onto changable text (ie. Menus)
	// merges this text's sprite data onto the text stored in seed
	public UnityEngine.Object meshSeed;
	
	public string text = "Your text here";
	public int fontSize = 20;
	public int spacing = 0;
	public TextAlignment align = TextAlignment.Left;

	/// <summary>
	/// Range only limits the Inspector slider; SetScale can still assign any value, including 0 or
	/// negative numbers.
	/// </summary>
	[Range(0.01f, 4f)]
	public float scale = 1.0f;
	public float zOffset = -0.1f;
	public float corr = 0f;
	
	private GameObject[] meshes; 
	private GameObject[] meshes2; 
	private bool isSetup = false;
	private float uiScale = 1.0f;
	
	void Start()
	{
	}
	
	void ResetString()
	{
	}
	
	void PopulateString()
	{
	}
	
	public void UpdateString()
	{
	}
	
	void UpdateMesh(ref GameObject obj, string imageName, int n, float zoffset)
	{
	}
	
	/// <summary>
	/// Rebuilds the string after the assignment; writing to text directly skips that rebuild.
	/// </summary>
	public void SetString(string newString)
	{
		text = newString;
		UpdateString();
	}
	
	public void SetScale(float newScale)
	{
		// Copies the new scale into uiScale as well before the rebuild, so the two values match
		// afterwards.
		scale = newScale;
		uiScale = scale;
		UpdateString();
	}
	
	void DestroyMeshes()
	{
	}
}
