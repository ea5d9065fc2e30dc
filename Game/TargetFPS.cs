/*
 * Holds a serialized frameRate and implements OnGUI, which Unity may call several times per frame,
 * once for each GUI event.
 */
using UnityEngine;

public class TargetFPS : MonoBehaviour
{
	public int	frameRate;

	private void OnGUI()
	{
	}
}
