using UnityEngine;

public class ShufflePopupTwist : MonoBehaviour
{
	public float duration;
	
	private float yRot;
	private float target;
	/// <summary>
	/// Velocity state kept between frames for the damped turn.
	/// </summary>
	private float s;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void Play ()
	{
	}
}
