using UnityEngine;

/// <summary>
/// Base component that holds a sound priority; UIButtonSound derives from it and inherits
/// m_priority.
/// </summary>
public class GameSound : MonoBehaviour
{
	// Indicates the priority of this sound.
	public int m_priority;
}
