/*
 * A MonoBehaviour made only of Unity's Start and per-frame Update hooks.
 */
using UnityEngine;

public class SimpleRotate : MonoBehaviour
{

	void Start ()
	{
	}
	
	void Update ()
	{
	}
}
