using UnityEngine;

/// <summary>
/// Plays a character's animation by name. SetAnimation records the animation and restarts it.
/// </summary>
public class AnimationManager : MonoBehaviour
{
	public string m_animation;
	public bool m_loop;
	public float m_startTime;

	public void SetAnimation(string animationName, bool loop)
	{
		m_animation = animationName;
		m_loop = loop;
		m_startTime = Time.time;
	}
}
