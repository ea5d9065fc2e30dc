using UnityEngine;

//! Sound class.
/*!
	This class pauses and resumes the game's sound through the sound managers.
*/

public static class Sound {

	//! Pauses or resumes the sound.
	/*!
		\param pause True to pause the sound, false to resume it.
	*/

	public static void Pause(bool pause) {
		if (FXSoundManager.Instance != null)
			FXSoundManager.Instance.ToggleSound(!pause);

		if (UISoundManager.Instance != null)
			UISoundManager.Instance.ToggleSound(!pause);
	}
}
