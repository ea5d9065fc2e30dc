/*
 * Holds a quad table file name, a load-on-awake option that defaults to true, and mesh state; Load
 * accepts an optional file name.
 */
using UnityEngine;

public class FastQuadTable : MonoBehaviour {
	public string filename;
	public bool loadOnAwake = true;
	private string path;
	private int fixedQuads = 0;
	private bool hasBounds = false;
	private MeshFilter meshFilter;
	private int[] triangles;

	private void Start(){
	}

	private void Update(){
	}

	private void WriteQuadTable(){
	}

	private void SetupMesh(){
	}

	public void Load(string file = ""){
	}
}
