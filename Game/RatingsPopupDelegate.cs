using UnityEngine;
using U3DXT.iOS.Native.UIKit;
using U3DXT.iOS.Native.StoreKit;

// This is a example of using a delegate to receive the results of a UIAlertView

public class RatingsPopupDelegate : UIAlertViewDelegate
{
	/// <summary>
	/// Store listing identifier used when the player chooses to rate.
	/// </summary>
	string appID;

	public override void Cancel(UIAlertView alertView)
	{
	}

	public override void DidDismissWithButtonIndex(UIAlertView alertView, int buttonIndex)
	{
	}
}
