/*
 * Extends SoundManager with default down, release and action sound names and delays, and exposes
 * itself through its own static Instance.
 */
using System;

using UnityEngine;
using Math = System.Math;
using Random = System.Random;

public class UISoundManager : SoundManager
{
    public string m_defaultDownSound;
    public float m_defaultDownSoundDelay;

    public string m_defaultReleaseSound;
    public float m_defaultReleaseSoundDelay;

    public string m_defaultActionSound;
    public float m_defaultActionSoundDelay;

    private static UISoundManager instance = null;

    public static UISoundManager Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Skips the base method, so SoundManager's static field stays unset by this object, and
    /// Instance is null until Awake runs.
    /// </summary>
    public override void SetInstance()
    {
        instance = this;
    }

    public void PlayDownSound(UIButtonSound uiSound = null)
    {
    }

    public void PlayReleaseSound(UIButtonSound uiSound = null)
    {
    }
        
    public void PlayActionSound(UIButtonSound uiSound = null)
    {
    }
}
