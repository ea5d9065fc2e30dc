/*
 * Holds the same show and hide pop settings as BouncePopAnimation, plus a hideOnAwake flag and an
 * explicit target object. Its per-frame step runs in LateUpdate, which Unity calls after every
 * Update of the frame.
 */
using UnityEngine;

public class BouncePopAnimationLossy : MonoBehaviour {
	
	public float amplitude = 0.9f;
	public float frequency = 0.5f;
	public float duration = 1f;
	public float hideDuration = 0.5f;
	public float startTime = 0;
	public bool animateOnAwake = false;
	public bool hideUntilDelay = false;
	public bool hideOnAwake = false;
	public float delay = 0f;
	public float hideDelay = 0f;
	public GameObject target;
	
	private bool isHidden = false;
	private bool animateHide = false;
	private float hideDelay0 = 0f;
	private bool wait = false;
	private float lastFac = 0f;
	
	
	private void Start(){
	}
	
	public void StartAnimation(){
	}
	
	public void AnimateHide(){
	}
	
	private void LateUpdate(){
	}
	
	public void InvokeHide(float invokeTime){
	}
	
	public void InvokePlay(float invokeTime){
	}
	
}
