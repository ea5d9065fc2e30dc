/*
 * A MonoBehaviour with a static ArrayList registry that starts null and is filled through the
 * static RegisterUI. Static width, portrait and orientation state are shared by every instance,
 * and each instance keeps its own previous orientation for LateUpdate to compare against.
 */
using UnityEngine;
using System.Collections;

public class ScreenOrientation : MonoBehaviour
{
	static ArrayList uiElements = null;

	static int width;
	static bool isPortrait;
	static UnityEngine.ScreenOrientation orientation;
	
	UnityEngine.ScreenOrientation oldOrientation;

	void Awake ()
	{
	}

	public static void RegisterUI (UIElement uiElement)
	{
	}
	
	void LateUpdate ()
	{
	}
	
	// Do this late to resolve UIElements
	void FixOrientation ()
	{
	}
	
	void ChangeOrientation ()
	{
	}
}
