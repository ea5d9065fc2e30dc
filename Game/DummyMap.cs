/*
 * Links a MapUI to level list entries and a level scene object, with unlockAll defaulting to true
 * and press state kept in buttonID and buttonDown.
 */
using UnityEngine;

// unity map scene 
// mostly for testing purposes

public class DummyMap : MonoBehaviour {
	public MapUI mapUI;
	public bool unlockAll = true;
	public LevelListItem[] levels;
	public UnityEngine.Object levelScene;
	private int buttonID;
	private int margin;
	private Transform buttonDown;

	private void Awake(){
	}

	private void Start(){
	}

	private void Update(){
	}

	private void SelectButton(Renderer button){
	}

	private void ReleaseButton(){
	}
	
}
