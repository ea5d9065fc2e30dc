/*
 * Holds a particle prefab, a VertexColour, a change time with a 0.25 duration and update and spawn
 * flags; SetColour accepts either a Match3 candy type or a plain Color.
 */
using UnityEngine;

public class GobstopperAnimation : MonoBehaviour {
	public UnityEngine.Object particlePrefab;
	private VertexColour vColour;
	private float changeAt = 0f;
	private float duration = 0.25f;
	private bool isUpdating = false;
	private bool hasSpawnedFX = false;

	private void Start(){
	}

	private void Update(){
	}

	public void SetColour(Match3.CandyType type){
	}

	public void SetColour(Color col){
	}
}
