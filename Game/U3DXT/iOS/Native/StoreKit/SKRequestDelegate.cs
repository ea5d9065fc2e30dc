/*
 * Receives failure and completion callbacks for a native request. _InitImplementedMethods wraps
 * DidFail and DidFinish in lambdas and assigns them to write-only handler properties. Each setter
 * keeps the delegate in its _ref field and converts it with the matching _Setup_ method, using the
 * lambda's method name, declaring type and target. It then passes the resulting string with this
 * object's _uuid to native code.
 */
using System;
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
public partial class SKRequestDelegate : _IosBaseDelegate {

  [DllImport ("__Internal")]
  protected static extern void UP_SKRequestDelegate_set__request_didFailWithError__handler(string objUuid, string value);

  [DllImport ("__Internal")]
  protected static extern void UP_SKRequestDelegate_set__requestDidFinish__handler(string objUuid, string value);

  static SKRequestDelegate() {
  }

  /// <summary>
  /// Neither method is abstract and the class itself is not abstract, so both handlers are
  /// registered for any constructed instance.
  /// </summary>
  protected override void _InitImplementedMethods() {
    if (!(GetType().GetMethod("DidFail").IsAbstract)) {
      _request_didFailWithError__handler = (request, error) => DidFail(request, error);
    }
    if (!(GetType().GetMethod("DidFinish").IsAbstract)) {
      _requestDidFinish__handler = (request) => DidFinish(request);
    }
  }

  private Action<SKRequest, Foundation.NSError> _request_didFailWithError__handler_ref;
  private Action<SKRequest, Foundation.NSError> _request_didFailWithError__handler {
    set {
      _request_didFailWithError__handler_ref = value;
      string value_ = null;
      if (value != null) {
          value_ = _Setup_request_didFailWithError__handler(value.Method.Name, value.Method.DeclaringType.FullName, value.Target);
      }
      UP_SKRequestDelegate_set__request_didFailWithError__handler(_uuid, value_);
    }
  }

  private Action<SKRequest> _requestDidFinish__handler_ref;
  private Action<SKRequest> _requestDidFinish__handler {
    set {
      _requestDidFinish__handler_ref = value;
      string value_ = null;
      if (value != null) {
          value_ = _Setup_requestDidFinish__handler(value.Method.Name, value.Method.DeclaringType.FullName, value.Target);
      }
      UP_SKRequestDelegate_set__requestDidFinish__handler(_uuid, value_);
    }
  }

/// <summary>
/// The default body is empty, so an instance that overrides neither method still registers both
/// callbacks and ignores them.
/// </summary>
public virtual void DidFail(SKRequest request, Foundation.NSError error) {
}

public virtual void DidFinish(SKRequest request) {
}
}
}
