/*
 * Glow settings with a frequency of 0.5, an amplitude of 0.9 and a lastScale starting at 1.
 */
using UnityEngine;

public class FortuneCookieGlowAnimation : MonoBehaviour {
	public float frequency = 0.5f;
	public float amplitude = 0.9f;
	private float lastScale = 1;
	
	private void Start(){
	}

	private void Update(){
	}
}
