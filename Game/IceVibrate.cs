/*
 * Vibration timing kept in a start time, frequency and iteration count; Play also takes a count
 * and a delay.
 */
using UnityEngine;

public class IceVibrate : MonoBehaviour {
	private float startTime = 0f;
	private float frequency = 0f;
	private float nIterations = 0;
	
	private void Start(){
	}

	public void Play(){
	}

	public void Play(float n, float delay){
	}

	private void Update (){
	}
}
