using UnityEngine;

public class ShakeButton : MonoBehaviour
{
	private float startTime;
	/// <summary>
	/// Private, so the shake length is fixed in code.
	/// </summary>
	private float duration;
	
	// Use this for initialization
	void Start ()
	{
	}
		
	public void Play ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
