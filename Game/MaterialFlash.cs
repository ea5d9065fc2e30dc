/*
 * Unity component with a serialized frequency and a private startTime; Unity runs Start once
 * before the per-frame Update.
 */
using UnityEngine;

public class MaterialFlash : MonoBehaviour
{
	public  float	frequency;
	private float	startTime;

	private void Start()
	{
	}

	private void Update(){
	}
}
