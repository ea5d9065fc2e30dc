/*
 * Component holding a PackedImage reference and two Inspector-set arrays, meshes and imageNames,
 * with a public update method and a private method taking one index.
 */
using UnityEngine;

public class MeshTable : MonoBehaviour
{
	public PackedImage packedImage;
	public Mesh[]	  meshes;
	public string[]	  imageNames;

	public void UpdateMeshes()
	{
	}

	public void UpdateNextFrame()
	{
	}

	private void UpdateMesh(int i)
	{
	}
}
