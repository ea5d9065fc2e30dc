/*
 * Holds the settings for a two-phase pop animation: amplitude, frequency and duration for showing,
 * a separate hide duration, start and hide delays, and flags for animating on awake or staying
 * hidden until the delay.
 */
using UnityEngine;

public class BouncePopAnimation : MonoBehaviour {

	public float amplitude = 0.9f;
	public float frequency = 0.5f;
	public float duration = 1f;
	public float hideDuration = 0.5f;
	public float startTime = 0;
	public bool animateOnAwake = false;
	public bool hideUntilDelay = false;
	public float delay = 0f;
	public float hideDelay = 0f;

	private bool isHidden = false;
	private bool animateHide = false;


	private void Start(){
	}
	
	public void StartAnimation(){
	}
	
	public void AnimateHide(){
	}
	
	private void Update(){
	}
	
	public void InvokeHide(float invokeTime){
	}

	public void InvokePlay(float invokeTime){
	}

}
