/*
 * A component whose only member is the OnGUI hook that Unity calls during GUI events.
 */
using UnityEngine;
using ServerNamespace;

public class ScreenUtilsOnGUI : MonoBehaviour {

	void OnGUI () {
	}
}
