/*
 * Wraps the native view controller that shows a store product inside the app. LoadProduct sends a
 * parameter dictionary and a description of a completion callback to native code. The DidFinish
 * event lazily creates a private delegate and installs it as the native delegate. That delegate
 * forwards its DidFinish callback to the stored handlers with the controller as sender.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using U3DXT.iOS.Native.Internals;
using U3DXT.iOS.Native.UIKit;

namespace U3DXT.iOS.Native.StoreKit {
public class SKStoreProductViewController : UIViewController {

  /// <summary>
  /// Key for the parameters dictionary passed to LoadProduct, naming the store item to show.
  /// </summary>
  public const string SKStoreProductParameterITunesItemIdentifier = "id";

  [DllImport ("__Internal")]
  protected static extern void UP_SKStoreProductViewController_loadProductWithParameters_completionBlock_(string objUuid, string parameters, string block);

  [DllImport ("__Internal")]
  protected static extern string UP_SKStoreProductViewController_get_delegate(string objUuid);

  [DllImport ("__Internal")]
  protected static extern void UP_SKStoreProductViewController_set_delegate(string objUuid, string value);

  static SKStoreProductViewController() {
  }

  public virtual void LoadProduct(Dictionary<object,object> parameters, Action<bool,Foundation.NSError> block) {
    // The callback's method name and declaring type cross to native code, joined by "|", then the key
    // under which its target object is registered, if it has one; block must not be null.
    var target = "";
    if (block.Target != null) {
      // The key comes from the controller's _uuid, so every call on the same controller registers
      // its target under the same key; a _uuid of "ABC" gives "ABC_completionBlock".
      target = _uuid + "_completionBlock";
      _iOSHelpers.AddObject(target, block.Target);
      target = "|" + target;
    }
    // With method OnLoaded in type Game.Shop and _uuid "ABC", the string is
    // "OnLoaded|Game.Shop|ABC_completionBlock", while a static method gives "OnLoaded|Game.Shop";
    // parameters is packed by _iOSHelpers.ObjsToMapKeyValueSep.
    UP_SKStoreProductViewController_loadProductWithParameters_completionBlock_(_uuid, _iOSHelpers.ObjsToMapKeyValueSep(parameters), block.Method.Name + "|" + block.Method.DeclaringType.FullName + target);
  }

  internal class _SKStoreProductViewControllerDelegate : SKStoreProductViewControllerDelegate {
    internal EventHandler<System.EventArgs> _DidFinishHandlers;

    public _SKStoreProductViewControllerDelegate() {
    }

    public override void DidFinish(SKStoreProductViewController viewController) {
      if (_DidFinishHandlers != null) {
        _DidFinishHandlers(viewController, System.EventArgs.Empty);
      }
    }
  }

  private _SKStoreProductViewControllerDelegate _Delegate;

  public event EventHandler<System.EventArgs> DidFinish {
    add {
      if (_Delegate == null) {
        Delegate = _Delegate = new _SKStoreProductViewControllerDelegate();
      }
      _Delegate._DidFinishHandlers += value;
    }
    remove {
      _Delegate._DidFinishHandlers -= value;
    }
  }

  public static bool ClassExists {
    get;
    private set;
  }

  public virtual SKStoreProductViewControllerDelegate Delegate {
    set {
      var valueUuid = (value == null) ? null : value.uuid;
      UP_SKStoreProductViewController_set_delegate(_uuid, valueUuid);
    }
  }

}
}
