/*
 * Holds an audio source with volume and wait-timer state, and Awake does no work.
 */
using UnityEngine;

public class StopMusicInBG : MonoBehaviour 
{
	public float m_lastVolume;
	public float m_waitTimeInSeconds;
	private float m_waitTimer;
	private bool m_waiting;

	public AudioSource m_audioSource;

	void Awake()
	{
	}
}
