using System.Collections.Generic;

/// <summary>
/// Snoopy's start animation for each map grouping file, by the file's name.
/// </summary>
public class SnoopyMaps
{
	public string startAnimation;

	public static Dictionary<string, SnoopyMaps> snoopyMaps = new Dictionary<string, SnoopyMaps>
	{
		{ "MapGrouping", new SnoopyMaps { startAnimation = "SnoopyStart" } }
	};
}
