using UnityEngine;

public class BitmapText : MonoBehaviour {
	public string text;
	/// <summary>
	/// Size per character in pixels; spacing values below are multipliers, with 1 meaning no
	/// change.
	/// </summary>
	public float characterSize = 100;  //the desired character size in pixels
	public float lineSpacing = 1;
	public float characterSpacing = 1;
	public ImportFNT font = null;
	public Warp[] warp = null;
	public UnityEngine.Object meshSeed;  // this should be a vertex mesh in the right format
	public bool correctYPos;
	public bool autoWrap = false;
	/// <summary>
	/// Null until meshes are built; DestroyMeshes must tolerate that.
	/// </summary>
	private GameObject[] meshes = null;
	private int stringLength = 0;
	private float uiScale = 1f;
	private float uiScale2 = 1f;

	private void Start(){
	}

	// rebuild the text after a deserialize
	private void OnEnable(){
	}
	public void RebuildText(bool isFullRebuild = false){
	}

	public void SetString(string newString){
		text = newString;
		RebuildText();
	}

	public void SetScale(float newScale){
		uiScale = newScale;
		RebuildText();
	}

	private void DestroyMeshes(){
	}
	/// <summary>
	/// Unity calls this in the Editor whenever an Inspector value changes.
	/// </summary>
	private void OnValidate(){
	}
}
