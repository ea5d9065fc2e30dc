using System;

using UnityEngine;

/*
	Used to specify an analytics event prop as either a string or a number

	NOTE: MUST MATCH BEELINEANALYTICSPLUGIN.CS. Do NOT add new types to this, you MUST update the plugin if so

*/

[Serializable]
public struct BeelineAnalyticsEventProp
{
    /// <summary>
    /// Stored as a string in both cases; isPropString records whether it counts as a string or a
    /// number.
    /// </summary>
    public string propValue;
    public bool isPropString;
}
