/*
 * A MonoBehaviour with inspector settings for duration, arc, per-axis ignoring and a landscape
 * flip. A public SetTarget takes a target position and a start time, and private flags record its
 * progress.
 */
using UnityEngine;

public class PolyTrailMoveTo : MonoBehaviour
{
	public bool playOnAwake;
	public float duration;
	public float arc;
	public bool riseOutOfBox;
	public bool lerp;
	public bool ignoreX, ignoreY, ignoreZ;
	public bool landscapeFlip;
	
	private bool isTargetSet;
	private float startTime;
	private bool isFXRunning;
	private bool finishedRisingOutOfBox;

	/// <summary>
	/// The trail reference is private and null until assigned.
	/// </summary>
	TrailRenderer trail;
	
	private void Start ()
	{
	}
	
	private void Update ()
	{
	}
	
	public void SetTarget (Vector3 newTarget, float newStartTime)
	{
	}
}
