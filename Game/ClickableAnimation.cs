/*
 * A Unity component that holds three inspector settings: a layer index defaulting to 31, the
 * highest of Unity's 32 layers, a margin defaulting to 0, and a selected flag.
 */
using UnityEngine;

public class ClickableAnimation : MonoBehaviour {

	public int m_clickableLayer = 31;
	public int m_margin = 0;
    public bool selected;
}
