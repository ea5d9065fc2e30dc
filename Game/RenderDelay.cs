/*
 * A MonoBehaviour that pairs a public renderAt float with Unity's per-frame Update hook.
 */
using UnityEngine;

public class RenderDelay : MonoBehaviour
{
	public float renderAt;
	
	void Update ()
	{
	}
}
