/*
 * Holds a lid transform, a duration of 0.39, a start time and two pop flags for a gift box
 * animation started through Play.
 */
using UnityEngine;

public class GiftBoxAnimation : MonoBehaviour {
	public Transform lid;
	private float duration = 0.39f;
	private float startTime = 0f;
	private bool bouncePop = false;
	private bool bouncePop2 = false;

	private void Update(){
	}

	public void Play(){
	}
	
}
