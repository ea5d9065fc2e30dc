/*
 * Holds an AnimationManager, a base animation, arrays of random animations and TextAssets, and
 * min/max delta times with a timer; all method bodies are empty.
 */
using System;
using UnityEngine;

public class RandomAnim : MonoBehaviour
{
	public AnimationManager m_animationManager;

	public float m_minDeltaTime;

	public float m_maxDeltaTime;

	public float m_currentDeltaTime;

	public float m_timer;

	public float baseScale;

	public UnityEngine.Object m_baseAnimation;

	public TextAsset m_baseTextAsset;

	public UnityEngine.Object[] m_randomAnimations;

	public TextAsset[] m_randomTextAssets;

	public bool m_randomPlaying;

	public bool onlyOnCurrentMap;

	public RandomAnim()
	{
	}

	private void OnEnable()
	{
	}

	private void Start()
	{
	}

	private void RefreshDeltaTime()
	{
	}

	/// <summary>
	/// Unity also sends a public Reset message when this component is added or reset in the Editor.
	/// </summary>
	public void Reset()
	{
	}

	private void PlayBaseAnimation()
	{
	}

	private void PlayRandomAnimation()
	{
	}

	private void Update()
	{
	}

	private void ResetScale()
	{
	}
}
