/*
 * Internal helper around a UIKit view, an activity spinner and a label, shown with text and an
 * optional full-size mode through Show and dismissed through Hide.
 */
using UnityEngine;
using U3DXT.Core;
using U3DXT.Helpers;
using U3DXT.iOS.Native.Foundation;
using U3DXT.iOS.Native.UIKit;
using U3DXT.iOS.IAP;

namespace U3DXT.Helpers {
	internal class ActivityIndicator {
		private UIView _activityView;
		private UIActivityIndicatorView _activityIndicator;
		private UILabel _activityLabel;

		public ActivityIndicator(){
		}

		public void Show(string text, bool fullSize = false){
		}

		public void Hide(){
		}
	}
}
