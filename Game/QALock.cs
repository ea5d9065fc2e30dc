/*
 * A MonoBehaviour holding MapButtons and QAMenu references, a string and a fail counter, with
 * start, GUI, pause and update hooks.
 */
using UnityEngine;

public class QALock : MonoBehaviour
{
	MapButtons mapButtons;
	QAMenu qaMenu;
	
	string pwd;
	int failCount;
	
	void Start ()
	{
	}
	
	void CheckLock ()
	{
	}

	void OnGUI ()
	{
	}
	
	void OnApplicationPause (bool paused)
	{
	}
	

	void Update ()
	{
	}
}
