/*
 * Keeps a width, a VertexColorFade, show and hide flags and a scheduled hide time for a darkening
 * plane.
 */
using UnityEngine;

public class DarkenForeground : MonoBehaviour {
	private int width;
	private VertexColorFade fade;
	private bool showPlane = false;
	private bool hidePlane = false;
	private float hidePlaneAt = 0f;

	private void Start(){
	}
	
	private void Update(){
	}

	private void OnApplicationPause(bool paused){
		
	}

}
