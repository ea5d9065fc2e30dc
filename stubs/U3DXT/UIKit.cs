// Stands in for U3DXT's UIKit wrappers that the game names: UIViewController (base of the store product page)
// and the alert/view types, which the game only declares or overrides.
using U3DXT.iOS.Native.Foundation;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.UIKit
{
	public class UIViewController : NSObject
	{
		public UIViewController()
		{
			_uuid = _IosBaseClass._UP_NewObject(GetType());
			_iOSHelpers.AddObject(_uuid, this);
		}
	}

	// Plain class: the game may construct its delegates, so no native object is made.
	public class UIAlertViewDelegate
	{
		public virtual void DidDismissWithButtonIndex(UIAlertView alertView, int buttonIndex) { }
		public virtual void Cancel(UIAlertView alertView) { }
	}

	public class UIAlertView { }
	public class UIView { }
	public class UIActivityIndicatorView { }
	public class UILabel { }
}
