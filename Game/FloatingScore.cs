/*
 * Keeps a duration of 1, an amplitude of 75, a start time and MeshFilters for a floating score
 * played through Play.
 */
using UnityEngine;

public class FloatingScore : MonoBehaviour {
	private float duration = 1f;
	private float amplitude = 75f;
	private bool isSetup = false;
	private float startTime = 0f;
	private MeshFilter[] meshes;

	private void Start(){
	}

	public void Play(){
	}

	private void Update(){
	}
}
