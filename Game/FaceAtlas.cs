/*
 * A Unity component that holds a material, a texture and a string-to-int dictionary, with public
 * methods to rebuild, index and apply the atlas to a given GameObject.
 */
using UnityEngine;
using System.Collections.Generic;

public class FaceAtlas : MonoBehaviour
{
	public Material faceAtlas;
	public Texture2D atlas;
	public GameObject test;
	
	Dictionary<string, int> atlasIndex;
	bool isIndexArrayPopulated;
	public bool isAtlasLoaded;

	/// <summary>
	/// These are per-instance private fields, not constants, so each component has its own 64, 128
	/// and 216.
	/// </summary>
	int MIN_DIM = 64;
	int MAX_DIM = 128;
	int MAX_COUNT = 216;
	int dim0;
	int padding;

	public void RebuildAtlas ()
	{
	}
	
	public void PopulateAtlasIndex ()
	{
	}
	
	public void SetMesh (GameObject obj, string facebookID, bool isSkewed = false)
	{
	}
}
