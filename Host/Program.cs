// The start of the game's test screens on the Unity stand-in: builds the scene of one screen in code,
// prints the buttons its OnGUI draws, then clicks the button whose label is typed on each line of stdin.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
	static int Main(string[] args)
	{
		string screen = args.Length > 0 ? args[0] : "";
		Dictionary<string, Action> screens = new Dictionary<string, Action>
		{
			{ "server", Screens.Server },
			{ "social", Screens.Social },
			{ "sound", Screens.Sound },
		};
		if (screen == "storekit")
		{
			Screens.StoreKit();
			return 0;
		}
		Action build;
		if (!screens.TryGetValue(screen, out build))
		{
			Console.Error.WriteLine("usage: start server|social|sound|storekit");
			return 2;
		}
		build();
		EngineLoop.RunUntilIdle();
		List<string> shown = new List<string>(EngineLoop.Buttons);
		Console.WriteLine("buttons: " + string.Join(" | ", shown));
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0)
				continue;
			if (!EngineLoop.Buttons.Contains(line))
			{
				Console.WriteLine("no button '" + line + "'");
				continue;
			}
			Console.WriteLine("> " + line);
			EngineLoop.Click(line);
			EngineLoop.RunUntilIdle();
			// What the screen now draws that it did not before (a switched label, a result text).
			List<string> added = EngineLoop.Buttons.FindAll(label => !shown.Contains(label));
			if (added.Count > 0)
				Console.WriteLine("shows: " + string.Join(" | ", added));
			shown = new List<string>(EngineLoop.Buttons);
		}
		return 0;
	}
}
