/*
 * A MonoBehaviour whose only member is Unity's Start hook, which runs once before the first frame
 * update.
 */
using UnityEngine;

public class RandomRotation : MonoBehaviour
{
	void Start ()
	{
	}
}
