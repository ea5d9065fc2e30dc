using UnityEngine;

#if !UXP_NSD

//! FXSound class.
/*!
	This class represents an FX sound within a game.
*/

public class FXSound : GameSound {

	//! The name of the sound.
	public string m_sound = "";

	//! The delay, in seconds, of the sound.
	public float m_delay = 0.0f;

	// Plays this sound.
	public void PlaySound () {
		// Play the sound if a sound manager exists.
		if (FXSoundManager.Instance != null) {
			FXSoundManager.Instance.PlaySound(m_sound, m_delay, m_priority);
		}
	}
}

#endif
