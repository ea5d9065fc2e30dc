/*
 * Wobble settings, a glow-layer VertexColour and a start time behind a public Play method.
 */
using UnityEngine;

public class ButtonWobble : MonoBehaviour {
	public float amplitude = 1f;
	public float frequency = 4f;
	private VertexColour glowLayer;
	private float startTime = 0f;
	
	private void Start(){
	}

	private void Update(){
	}
	
	public void Play(){
	}
}
