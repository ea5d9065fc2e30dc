/*
 * A MonoBehaviour with a public Snap method beside Start and OnEnable, which Unity calls each time
 * the component is enabled.
 */
using UnityEngine;

public class SnapToPixel : MonoBehaviour
{
	void Start ()
	{
	}
	
	void OnEnable ()
	{
	}
	
	public void Snap ()
	{
	}
}
