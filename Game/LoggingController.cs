using UnityEngine;

//! LoggingController class.
/*!
	This class writes the game's log entries.
*/

public static class LoggingController {

	//! Adds an entry to the log.
	/*!
		\param text The entry.
		\param category The category of the entry.
	*/

	public static void LogAdd(string text, string category) {
		Debug.Log("[" + category + "] " + text);
	}
}
