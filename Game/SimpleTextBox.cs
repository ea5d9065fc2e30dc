/*
 * A MonoBehaviour that draws text with a GUIStyle in OnGUI and has public offsets and a Localize
 * method.
 */
using UnityEngine;

public class SimpleTextBox : MonoBehaviour
{
	public GUIStyle sty;
	public string text;
	public float maxOffset;
	public float offsetY;
	
	/// <summary>
	/// scrollSpeed starts at 100f, and the other private floats start at 0.
	/// </summary>
	float scrollSpeed = 100.0f;
	float lastClick;
	float uiScale;
	
	bool isScrolling;
	
	void Start ()
	{
	}
	
	void OnEnable ()
	{
	}
	
	public void Localize ()
	{
	}
	
	void OnGUI ()
	{
	}
}
