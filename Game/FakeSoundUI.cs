using UnityEngine;
using System.Collections.Generic;

//! FakeSoundUI class.
/*!
	This class provides a simple user interface to play sounds.
*/

public class FakeSoundUI : MonoBehaviour {

	//! Stores existing FX sounds available to play.
	public List<string> m_existingFXSounds;

	//! Stores existing UI sounds available to play.
	public List<string> m_existingUISounds;

	// The height of each line.
	private float lineHeight = 40.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	//! Draws the UI.
	void OnGUI() {
		// posIndex is not used; GUILayout positions the buttons itself.
		int posIndex = 1;

        // Begin and End calls must stay paired in this order, or Unity reports a GUI layout error.
        GUILayout.BeginArea(new Rect(0, 0, Screen.width, Screen.height));

		GUILayout.BeginHorizontal();
		GUILayout.Space(60.0f);

		GUILayout.BeginVertical();

        GUILayout.Label("FX Sounds");
		
		// Buttons for each FX sound.
		for (int i = 0; i < m_existingFXSounds.Count; i++) {
            if (GUILayout.Button(m_existingFXSounds[i])) {
				FXSoundManager.Instance.PlaySound(m_existingFXSounds[i]);
			}
		}

        GUILayout.Label("UI Sounds");

		// Buttons for each UI sound.
		for (int i = 0; i < m_existingUISounds.Count; i++) {
            if (GUILayout.Button(m_existingUISounds[i])) {
				UISoundManager.Instance.PlaySound(m_existingUISounds[i]);
			}
		}

		GUILayout.EndVertical();

		GUILayout.EndHorizontal();

        GUILayout.EndArea();
	}
}
