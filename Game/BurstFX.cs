/*
 * Pairs two renderers, a blast effect object and the Match3 state with private timing fields for a
 * burst effect exposed through Play; frequency starts at 4 and scaleFac at 1.
 */
using UnityEngine;

public class BurstFX : MonoBehaviour {
	public Renderer obj1;
	public Renderer obj2;
	public UnityEngine.Object blastFX;
	public Match3 mainState;
	private float startTime = 0f;
	private float burstAt = 0f;
	private float lambda = 0f;
	private float frequency = 4f;
	private bool hasBurst = false;
	private bool hasBurst2 = false;
	private bool canBurst = false;
	public float scaleFac = 1f;

	private void Start(){
	}
	
	public void Play(){
	}

	private void Update(){
	}

}
