/*
 * Plays named clips across a fixed set of channels, letting a higher-priority sound cut off a
 * lower one. Awake builds a name-to-clip map, PlaySound waits in a coroutine, and then
 * PlayInstantSound looks up the clip and picks a channel. Each play stores its priority on the
 * chosen channel so that later plays can be compared against it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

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

	protected static SoundManager instance = null;

	public SoundItem[] m_audioClips;
	public Dictionary<String, AudioClip> m_soundMap;
	public bool m_toggleSound;
	
	void Awake()
	{
		// Virtual, so a subclass can register itself in its own static field instead.
		SetInstance();
		m_soundMap = new Dictionary<String, AudioClip>();
		// A repeated soundName overwrites the earlier clip, and a null name makes the indexer
		// throw.
		foreach (SoundItem item in m_audioClips)
			m_soundMap[item.soundName] = item.soundFile;
	}

    public virtual void SetInstance()
    {
        instance = this;
    }

	void Start()
	{
	}

	public void PlaySound(String name, float delay = 0.1f, int priority = -1)
	{
		StartCoroutine(PlayDelayedSound(name, delay, priority));
	}

	IEnumerator PlayDelayedSound(String name, float delay, int priority)
	{
		yield return new WaitForSeconds(delay);
		PlayInstantSound(name, priority);
	}

    /// <summary>
    /// Plays on a free channel, or else takes the channel of the lowest priority when that priority
    /// is below this sound's.
    /// </summary>
    void PlayInstantSound(String name, int priority)
    {
        AudioClip clip;
        // m_toggleSound is read only once the delay has elapsed, so toggling during the wait still
        // blocks or allows the sound.
        if (!m_toggleSound || !m_soundMap.TryGetValue(name, out clip))
            return;

        SoundChannel channel = null;
        foreach (SoundChannel candidate in m_soundChannels)
        {
            if (!candidate.audioSource.isPlaying)
            {
                channel = candidate;
                break;
            }
            if (channel == null || candidate.soundPriority < channel.soundPriority)
                channel = candidate;
        }
        // With busy channels at priorities 3, 1 and 5, a priority 2 sound takes the channel at 1,
        // but a priority 1 sound is refused because 1 >= 1.
        if (channel == null || (channel.audioSource.isPlaying && channel.soundPriority >= priority))
            return;

        channel.soundPriority = priority;
        channel.audioSource.clip = clip;
        channel.audioSource.Play();
    }

	public void ToggleSound(bool toggle)
	{
		m_toggleSound = toggle;
	}
}
