/*
 * A MonoBehaviour with private frequency, amplitude and start time fields, and public Play and
 * Stop beside Start and Update.
 */
using UnityEngine;

public class RotateCandy : MonoBehaviour
{
	private float frequency;
	private float amplitude;
	
	private float startTime;
	
	private void Start ()
	{
	}
	
	private void Update ()
	{
	}
	
	public void Play ()
	{
	}
	
	public void Stop ()
	{
	}

}
