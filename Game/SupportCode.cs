/*
 * Keeps map buttons, a GUI skin, a string and touch keyboard state for OnGUI drawing.
 */
using UnityEngine;

public class SupportCode : MonoBehaviour
{
	// for testing maps
	public MapButtons mapButtons;
	public GUISkin sty;
	public string str;
	
	private TouchScreenKeyboard keyboard;
	private float uiScale;
	private bool isKeyboardOpen;
	
	void Start()
	{
	}
	
	void OnGUI()
	{
	}
}
