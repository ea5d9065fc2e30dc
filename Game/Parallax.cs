/*
 * Component with a Transform reference, an amplitude and private acceleration values; the static
 * pitch0 and isCalibrated are shared by every instance and survive scene loads.
 */
using UnityEngine;

public class Parallax : MonoBehaviour
{
	public static float pitch0 = 0;
	public Transform	dummy;
	public float amplitude;
	private float accel_x;
	private float accel_y;
	public static bool isCalibrated;

	private void Start()
	{
	}

	private void Update()
	{
	}
}
