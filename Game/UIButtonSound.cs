using UnityEngine;

/// <summary>
/// Inherits m_priority from GameSound, so each button carries its own priority.
/// </summary>
public class UIButtonSound : GameSound
{
    /// <summary>
    /// Each sound name below is paired with its own delay field.
    /// </summary>
    public string m_downSound;
    public float m_downSoundDelay;

    public string m_releaseSound;
    public float m_releaseSoundDelay;

    public string m_actionSound;
    public float m_actionSoundDelay;

    /// <summary>
    /// Starts false on every new button.
    /// </summary>
    private bool m_actionSoundPlaying = false;

    // Call me whenever a down state occurs
    public void PlayDownSound()
    {
    }

    // Call me whenever a release state occurs
    public void PlayReleaseSound()
    {
    }

    /*
      If this item is a toggle that can be in varying states, then its release state and resultant action state can be playing
      at the same time. If the toggle has a low priority release state (due to tweening or whatever), and the toggle action
      sound has a higher priority, the release state will be muted. Therefore you need to call this manually after determining
      you do in fact have an action state triggering. However, if the release state is of a higher priority, then this will play
      on top of the release state.
   */
    public void PlayActionSound()
    {
    }
}
