using UnityEngine;

public class ScreenScale : MonoBehaviour
{
	public int nPixels;
	public float scale;
	/// <summary>
	/// Applied only on the longer screen edge.
	/// </summary>
	public float corr;	// applied only on the 3rd edge (longer edge)
	public bool version2;
	public bool liveUpdate;
	
	void Start ()
	{
	}
		
	void Setup ()
	{
	}
}
