/*
 * A MonoBehaviour whose public SetTargetPosition takes a target and a duration, with private
 * timing state read in Update.
 */
using UnityEngine;

public class SimpleTranslate : MonoBehaviour
{
	private float startTime;
	private float duration;
	private bool isTargetSet;

	void Update ()
	{
	}

	public void SetTargetPosition (Vector3 newTarget, float newDuration)
	{
	}
}
