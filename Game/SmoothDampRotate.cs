/*
 * A MonoBehaviour with a duration, a turn count and a Renderer reference. Private float state is
 * used across Start, OnEnable, OnDisable and Update.
 */
using UnityEngine;

public class SmoothDampRotate : MonoBehaviour
{
	// Simple ribbon
	public float duration;
	public float nTurns;
	
	public Renderer uiMesh;
	
	float s;
	float yRot;
	float target;
	float delta;
	
	void Start ()
	{
	}
	
	void OnEnable ()
	{
	}
	
	void OnDisable ()
	{
	}
	
	void Update ()
	{
	}
}
