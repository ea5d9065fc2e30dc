/*
 * A MonoBehaviour with public speed and offset that works in LateUpdate, which Unity runs after
 * every Update in the frame.
 */
using UnityEngine;

public class SawtoothTranslate : MonoBehaviour
{
	public float speed;
	public float offset;
	
	void Start ()
	{
	}

	void LateUpdate ()
	{
	}
}
