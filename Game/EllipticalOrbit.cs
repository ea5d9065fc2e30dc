/*
 * Fixed parameters for an elliptical orbit, stepped once per frame.
 */
using UnityEngine;

public class EllipticalOrbit : MonoBehaviour {
	private float a = 32;
	private float b = 20;
	/// <summary>
	/// 2π/6 ≈ 1.047, so one full 2π turn spans 6 time units.
	/// </summary>
	private float frequency = (2f*Mathf.PI)/6f;
	private float phi = 3f*Mathf.PI/2f;

	private void Start(){
	}

	private void Update(){
	}
}
