/*
 * A MonoBehaviour with public amplitude, frequency and offset, and a private start time, used by
 * Start and Update.
 */
using UnityEngine;

public class SineScaleCandy : MonoBehaviour
{
	public float amplitude;
	public float frequency;
	public float offset;
	
	private float startTime;
	
	private void Start ()
	{
	}
	
	private void Update ()
	{
	}
}
