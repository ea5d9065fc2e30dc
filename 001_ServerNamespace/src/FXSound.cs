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
		// Play the sound if a sound controller exists.
		if (SoundController.Instance != null) {
			SoundController.Instance.Play(this);
		}
	}
}

#endif
