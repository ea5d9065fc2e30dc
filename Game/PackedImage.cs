/*
 * Component that keeps a material, a resource file reference and private image metadata: an array
 * of SubImage rectangles with padding, the overall width and height, a hash code and an untyped
 * Hashtable. Unity calls Awake once when the object loads.
 */
using System.Collections;
using UnityEngine;

public class PackedImage : MonoBehaviour
{
	public Material 	packedImageMaterial;
	public UnityEngine.Object	resourceFile;
	private int			nImages;
	/// <summary>
	/// Value type: copying subImages[i] into a local makes a copy, so changes to the local do not
	/// reach the array, while subImages[i].x = value writes in place.
	/// </summary>
	public struct SubImage
	{
		public string	name;
		public int	x;
		public int	y;
		public int 	w;
		public int	h;
		public int	paddingLeft;
		public int	paddingTop;
		public int	paddingRight;
		public int	paddingBottom;
	}
	private SubImage[]	subImages;
	private int		fileHashCode;
	private int		width;
	private int		height;
	/// <summary>
	/// Keys and values are stored as object and need casts, and reading a missing key returns null
	/// instead of throwing.
	/// </summary>
	private Hashtable	table;
	private float		uiScale;

	private void Awake()
	{
	}

	private void CompareHashCodes()
	{
	}

	public void LoadBin(string filename)
	{
	}

	public void OverrideTextureDim(int w, int h)
	{
	}
}
