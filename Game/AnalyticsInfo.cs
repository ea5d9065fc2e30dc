/*
 * Serializable settings: IAP store list, test and production app tokens, app name.
 */
using System;
//analytics
[Serializable]
public class AnalyticsInfo
{
    public IAPStore[] stores;
    public string testApptoken, prodAppToken, appName;
};
