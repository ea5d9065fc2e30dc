/*
 * Holds inspector settings for an analytics token, an app name and sample event values, plus a
 * serializable event whose properties are keyed by name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BAGUI : MonoBehaviour
{
	public string mixpanelAppToken;
	public string appName;
	public string eventName;
	public string eventString;
	public int eventInt;
	public List<BeelineAnalyticsEvent> analyticsEvent;

	private void OnGUI(){
	}
}

[System.Serializable]
public class BeelineAnalyticsEvent
{
	public string name;
	/// <summary>
	/// Initialised inline, so a new event's map starts empty rather than null.
	/// </summary>
	public Dictionary<string, BeelineAnalyticsEventProp> props = new Dictionary<string, BeelineAnalyticsEventProp>();

	public void addProperty(string propName, string propValue){
	}
	public void addProperty(string propName, int propValue){
	}
}
