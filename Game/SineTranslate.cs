/*
 * A MonoBehaviour with a public duration, a private start time and a setup flag, started through
 * Play.
 */
using UnityEngine;

public class SineTranslate : MonoBehaviour
{
	public float duration;
	
	private float startTime;
	private bool isSetup;
		
	void Start ()
	{
	}
	
	public void Play ()
	{
	}
	
	void Update ()
	{
	}
}
