// The sound screen's scene, built in code as the scene file would hold it: an FX and a UI sound manager, each with
// two channels (a GameObject with an AudioSource) and silent one-second placeholder clips (the sound art is not in
// the repository), and FakeSoundUI listing those names.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Screens
{
	static readonly string[] fxSounds = { "match", "explode" };
	static readonly string[] uiSounds = { "click", "popup" };

	public static void Sound()
	{
		AddSoundManager<FXSoundManager>("FX", fxSounds);
		AddSoundManager<UISoundManager>("UI", uiSounds);
		FakeSoundUI ui = new GameObject("FakeSoundUI").AddComponent<FakeSoundUI>();
		ui.m_existingFXSounds = new List<string>(fxSounds);
		ui.m_existingUISounds = new List<string>(uiSounds);
	}

	// Inactive while the inspector values are set, so Awake finds them.
	static void AddSoundManager<T>(string kind, string[] sounds) where T : SoundManager
	{
		GameObject go = new GameObject(kind + " sound manager");
		go.SetActive(false);
		T manager = go.AddComponent<T>();
		manager.m_toggleSound = true;
		manager.m_soundChannels = new SoundChannel[2];
		for (int i = 0; i < manager.m_soundChannels.Length; i++)
		{
			GameObject channel = new GameObject(kind + " channel " + (i + 1));
			channel.transform.parent = go.transform;
			channel.AddComponent<AudioSource>();
			manager.m_soundChannels[i] = channel.AddComponent<SoundChannel>();
		}
		manager.m_audioClips = Array.ConvertAll(sounds, s => new SoundItem { soundName = s, soundFile = AudioClip.Create(s, 44100, 1, 44100, false) });
		go.SetActive(true);
	}
}
