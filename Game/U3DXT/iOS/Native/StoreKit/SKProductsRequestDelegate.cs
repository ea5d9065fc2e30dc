/*
 * Acts as the base for objects that receive the products-request response from native code, adding
 * DidReceive to the failure and finish callbacks inherited from SKRequestDelegate. In the public
 * constructor, _InitImplementedMethods registers the inherited handlers first. It then wraps
 * DidReceive and sends its description to native code with this object's _uuid.
 */
using System;
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
public abstract partial class SKProductsRequestDelegate : SKRequestDelegate {

  [DllImport ("__Internal")]
  protected static extern void UP_SKProductsRequestDelegate_set__productsRequest_didReceiveResponse__handler(string objUuid, string value);

  public SKProductsRequestDelegate() {
    // This relies on _uuid already being set, since each handler setter passes it to native code.
    _InitImplementedMethods();
  }

  /// <summary>
  /// Creates the native object from className and registers the wrapper without running
  /// _InitImplementedMethods, so this constructor registers no handlers.
  /// </summary>
  protected SKProductsRequestDelegate(_IosBaseClass._NewHelper helper, string className) {
    _uuid = _IosBaseClass._UP_NewObjectWithString(className, className);
    _iOSHelpers.AddObject(_uuid, this);
  }

  static SKProductsRequestDelegate() {
  }

  protected override void _InitImplementedMethods() {
    base._InitImplementedMethods();
    if (!(GetType().GetMethod("DidReceive").IsAbstract)) {
      _productsRequest_didReceiveResponse__handler = (request, response) => DidReceive(request, response);
    }
  }

  private Action<SKProductsRequest, SKProductsResponse> _productsRequest_didReceiveResponse__handler_ref;
  private Action<SKProductsRequest, SKProductsResponse> _productsRequest_didReceiveResponse__handler {
    set {
      _productsRequest_didReceiveResponse__handler_ref = value;
      string value_ = null;
      if (value != null) {
          value_ = _Setup_productsRequest_didReceiveResponse__handler(value.Method.Name, value.Method.DeclaringType.FullName, value.Target);
      }
      UP_SKProductsRequestDelegate_set__productsRequest_didReceiveResponse__handler(_uuid, value_);
    }
  }

public abstract void DidReceive(SKProductsRequest request, SKProductsResponse response);
}
}
