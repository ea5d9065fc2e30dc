/*
 * A MonoBehaviour that exposes a slider value and three animation objects to the Inspector; its
 * OnGUI body is empty.
 */
using System;
using UnityEngine;

public class FakeMapUI : MonoBehaviour
{
	public float m_sliderValue;

	public UnityEngine.Object m_idleAnim;

	public UnityEngine.Object m_firstAnim;

	public UnityEngine.Object m_secondAnim;

	public FakeMapUI()
	{
	}

	private void OnGUI()
	{
	}
}
