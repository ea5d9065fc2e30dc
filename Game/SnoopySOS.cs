using UnityEngine;

public class SnoopySOS : MonoBehaviour
{
	private float startTime;
	private float duration;
	
	void Start ()
	{
	}
	
	/// <summary>
	/// Must not run before the UI has finished loading.
	/// </summary>
	public void Play()	// This is called by UIGraph after the UI is finished loading
	{
	}
	
	void Update ()
	{
	}
}
