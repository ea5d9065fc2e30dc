/*
 * A component with an Inspector-set m_mirrorX flag; its Start body is empty.
 */
using UnityEngine;

public class MapScreenItem : MonoBehaviour
{
	public bool m_mirrorX;

	public MapScreenItem()
	{
	}

	private void Start()
	{
	}
}
