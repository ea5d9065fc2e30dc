using System;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Serializable so arrays of SoundItem can be edited in the Inspector.
/// </summary>
[Serializable]
public class SoundItem
{
    public string soundName;
    public AudioClip soundFile;
}

public class SoundManager : MonoBehaviour
{
	public AudioSource[] m_audioSources;
	public SoundChannel[] m_soundChannels;

	/// <summary>
	/// Protected so subclasses can reach it, but UISoundManager declares its own static instance
	/// with the same name, which hides this one.
	/// </summary>
	protected static SoundManager instance = null;

	public SoundItem[] m_audioClips;
	public Dictionary<String, AudioClip> m_soundMap;
	public bool m_toggleSound;
	
	void Awake()
	{
	}

    /// <summary>
    /// Virtual so that UISoundManager can override it.
    /// </summary>
    public virtual void SetInstance()
    {
    }

	void Start()
	{
	}

	/// <summary>
	/// Callers that pass only a name get a delay of 0.1 and a priority of -1.
	/// </summary>
	public void PlaySound(String name, float delay = 0.1f, int priority = -1)
	{
	}

    void PlayInstantSound(String name, int priority)
    {
    }

	public void ToggleSound(bool toggle)
	{
	}
}
