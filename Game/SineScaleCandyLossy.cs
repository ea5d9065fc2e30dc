/*
 * A MonoBehaviour with the same amplitude, frequency, offset and start time fields, plus a public
 * Play method.
 */
using UnityEngine;

public class SineScaleCandyLossy : MonoBehaviour
{
	public float amplitude;
	public float frequency;
	public float offset;
	
	private float startTime;
	
	private void Start ()
	{
	}
	
	public void Play ()
	{
	}
	
	private void Update ()
	{
	}
}
