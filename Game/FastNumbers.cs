/*
 * Offers SetNum, which takes a number, two MeshFilters by reference and an optional scale of 1,
 * backed by a PackedImage and a default font size of 64.
 */
using UnityEngine;

public class FastNumbers : MonoBehaviour {
	public PackedImage packedImage;
	public int fontSize = 64;
	private bool isSetup = false;
	private int[] newTris;
	private float uiScale;

	private void Start(){
	}

	public void SetNum(int number, ref MeshFilter meshFilter, ref MeshFilter meshFilter2, float scale = 1f){
	}

	private void Setup(){
	}
}
