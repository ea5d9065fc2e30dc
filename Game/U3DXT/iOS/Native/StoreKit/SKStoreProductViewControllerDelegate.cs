/*
 * Receives the finish callback for a store product view controller. _InitImplementedMethods wraps
 * DidFinish in a lambda and assigns it to a write-only handler property. That setter keeps the
 * delegate in its _ref field and converts it with _Setup_productViewControllerDidFinish__handler.
 * It then sends the string with this object's _uuid to native code, and a null handler sends null.
 */
using System;
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
public partial class SKStoreProductViewControllerDelegate : _IosBaseDelegate {

  [DllImport ("__Internal")]
  protected static extern void UP_SKStoreProductViewControllerDelegate_set__productViewControllerDidFinish__handler(string objUuid, string value);

  static SKStoreProductViewControllerDelegate() {
  }

  protected override void _InitImplementedMethods() {
    if (!(GetType().GetMethod("DidFinish").IsAbstract)) {
      _productViewControllerDidFinish__handler = (viewController) => DidFinish(viewController);
    }
  }

  private Action<SKStoreProductViewController> _productViewControllerDidFinish__handler_ref;
  private Action<SKStoreProductViewController> _productViewControllerDidFinish__handler {
    set {
      _productViewControllerDidFinish__handler_ref = value;
      string value_ = null;
      if (value != null) {
          value_ = _Setup_productViewControllerDidFinish__handler(value.Method.Name, value.Method.DeclaringType.FullName, value.Target);
      }
      UP_SKStoreProductViewControllerDelegate_set__productViewControllerDidFinish__handler(_uuid, value_);
    }
  }

/// <summary>
/// The default body is empty and never abstract, so the callback is registered for every instance
/// even when not overridden.
/// </summary>
public virtual void DidFinish(SKStoreProductViewController viewController) {
}
}
}
