/*
 * A MonoBehaviour with public duration, delay and pop amplitude, a candyBlast object, and private
 * start time and flags, set up through Setup and run in Update.
 */
using UnityEngine;

public class ShrinkAndDestroy : MonoBehaviour
{
	public float duration;
	public float delay;
	public float popAmplitude;
	public UnityEngine.Object candyBlast;	// Child that explodes in the end
	
	private float startTime;
	private bool hasLaunchedFX;
	
	private bool hasChild;
	
	public void Setup ()
	{
	}

	void Update ()
	{
	}
}
