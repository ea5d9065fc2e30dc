/*
 * A component with a scale setting whose SetScale is virtual, and SelectLevel overrides it; the
 * Start and SetScale bodies are empty.
 */
using UnityEngine;

public class LinkedObject : MonoBehaviour
{
	public bool m_forceScale;

	public float m_scale;

	private AnimationManager anim;

	private Renderer parentRenderer;

	private Transform parentTransform;

	private bool m_refresh;

	public LinkedObject()
	{
	}

	private void Start()
	{
	}

	public virtual void SetScale(float scale)
	{
	}
}
