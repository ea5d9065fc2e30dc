/*
 * A MonoBehaviour with a texture, MapButtons and GUISkin set in the inspector, plus private scale,
 * timing and flag fields for OnGUI.
 */
using UnityEngine;

public class QAMenu : MonoBehaviour
{
	public Texture2D white;
	public MapButtons mapButtons;
	public GUISkin skin;
	
	float uiScale;
	float nextNameCheck;
	
	bool spawnBox;
	bool spawnCookie;
	bool reloadRequired;
	
	bool isOpen;
	
	void Start ()
	{
	}
	
	void SetNewLevel ()
	{
	}
	
	void OnGUI ()
	{
	}
}
