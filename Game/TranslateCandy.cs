using System;
using System.Collections;

using UnityEngine;
using Random = UnityEngine.Random;

/* 
	This is the "move to this destination and do blah blah on the way"-esque thing I keep making.
	This creates and maintains the waypoints that define an object's progress across the screen.
*/

public class TranslateCandy : MonoBehaviour
{
	/// <summary>
	/// These fields are static and not readonly, so a change to one of them affects every
	/// TranslateCandy.
	/// </summary>
	static float NEXT_DIST = 0.05f;
	static float MAX_DIST = 2f;
	static float MIN_DIST = 0;

	public float startTime = 0;
	public float moveDist = 10f;
	public float springConstant = 3.9f;
	/// <summary>
	/// A value this close to 1 leaves almost the whole value in place on each application.
	/// </summary>
	private float springDamping = 0.9999f;

	private float queuedTime;
	private bool  isQueuedV;
	private bool  hasBounced;
	private float velocityTime;

	// where you are and where you've been
	public ArrayList waypoints = new ArrayList();
	public ArrayList teleport = new ArrayList();
	private float lastMoveTime = 0;

	// you done here yet?
	private bool positionSet = false;
	
	// is anything moving?
	public static bool isAnyCandyMoving = false;

	// force the decision to stop
	private bool stoppingMovement = false;
	private float stoppedAt = 0;

	// if you want your hella moves to be tight or chill, says if you want your reaction time to be
	// slow compared to the object moving, how much distance is the gap between
	public float tightness = 0;
	private bool resetTightnessOnEnd = false;
	/// <summary>
	/// Starts at 0.05 for each instance.
	/// </summary>
	private float MAX_DELTA_T = 0.05f;
	
	// speed
	private float MAX_V = 2f;

	void Start()
	{
	}
	
	/// <summary>
	/// LateUpdate runs after every Update in the frame, so target positions set during Update are
	/// already visible here.
	/// </summary>
	void LateUpdate()
	{
	}

	void CheckQueue()
	{
	}

	void CheckQueueV()
	{
	}


	void SpringWaypointTranslate()
	{
	}

	void WaypointTranslate()
	{
	}

	// force the object to a position through some remorseless trickery
	public void SnapToPosition(Vector3 pos)
	{
	}


	// the amount of movement towards the position is driven by speed
	public void SetTargetPosition(Vector3 pos)
	{
	}


	// new form, same substance
	public void SetTargetPosition(Vector3 pos, bool isTeleport)
	{
	}

	// for delay in refresh rate compared to frames
	// used with setTargetPosition for timed lagged movement
	public void SetDelay(float newDelay)
	{
	}
	
	public void SetStartTime(float newStartTime)
	{
	}

	/// <summary>
	/// Takes a velocity and a delay; the velocity fields queuedTime and isQueuedV are kept per
	/// instance.
	/// </summary>
	public void AddVelocity(Vector3 newVelocity, float delay)
	{
	}

	private void ResetParams()
	{
	}

	// used with setTargetPosition to smooth out the position updates
	public void SetLerpSpeed(float newSpeed)
	{
	}

	public void SetSpringTightness(float newTightness)
	{
	}
	
	//	you will forget this object ever existed. 
	//	it will never bother you again. 
	public void ClearWaypoints()
	{
	}

	/// <summary>
	/// Takes the other candy as its source argument.
	/// </summary>
	public void CopyWaypoints(TranslateCandy source)
	{
	}
}
