// The server screen's scene, built in code as the scene file would hold it.
using UnityEngine;

public static partial class Screens
{
	public static void Server()
	{
		// TestServer lays its rects out for a tall screen (rows down to y = 1150).
		Screen.SetResolution(1920, 1200, true);
		// TestServer.Start sets its own test fields, so the scene holds no inspector values for it.
		new GameObject("TestServer").AddComponent<TestServer>();
	}
}
