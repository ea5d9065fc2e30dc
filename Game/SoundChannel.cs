/*
 * Pairs the AudioSource found at Awake with the priority of its current sound.
 */
using UnityEngine;

public class SoundChannel : MonoBehaviour
{
	public AudioSource audioSource;
	public int soundPriority;

	void Awake()
	{
		audioSource = GetComponent<AudioSource>();
	}
}
