/*
 * A MonoBehaviour with public float fields, private spring constant and damping values, and a
 * UIText reference. Public AddImpulse and DelayedJolt methods sit beside a private Jolt.
 */
using UnityEngine;

public class PopUIText : MonoBehaviour
{
	// Dynamics
	public float frequency;
	public float amplitude;
	public float v;
	public float x;
	public float x0;

	private float springConstant;
	private float springDamping;
	private UIText uiStr;

	private void Start ()
	{
	}

	private void Update ()
	{
	}

	public void AddImpulse (float impulse)
	{
	}

	private void Jolt ()
	{
	}

	public void DelayedJolt (float t)
	{
	}
}
