/*
 * Asks native code for product information and reports back through C# events. Constructing with
 * product identifiers allocates the native request, and Start, inherited from SKRequest, sends it.
 * The first handler added to DidReceive, DidFail or DidFinish creates one private
 * _SKProductsRequestDelegate and installs it as the native delegate. That object forwards each
 * native callback to the handler lists it holds, with the request as sender. Assigning Delegate
 * directly hands native code a different delegate while _Delegate keeps the event handlers.
 */
using System;
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
public class SKProductsRequest : SKRequest {

  [DllImport ("__Internal")]
  protected static extern string UP_SKProductsRequest_alloc_initWithProductIdentifiers_(string className, string productIdentifiers);

  [DllImport ("__Internal")]
  protected static extern string UP_SKProductsRequest_get_delegate(string objUuid);

  [DllImport ("__Internal")]
  protected static extern void UP_SKProductsRequest_set_delegate(string objUuid, string value);

  // Constructors
  public SKProductsRequest(_IosBaseClass._NewHelper helper) {
    _uuid = _IosBaseClass._UP_NewObject(GetType());
    _iOSHelpers.AddObject(_uuid, this);
  }

  public SKProductsRequest(_IosBaseClass._NewHelper helper, string uuid) {
    _uuid = uuid;
    _iOSHelpers.AddObject(_uuid, this);
  }

  public SKProductsRequest() {
    _uuid = _IosBaseClass._UP_NewObject(GetType());
    _iOSHelpers.AddObject(_uuid, this);
  }

  /// <summary>
  /// Packs the identifiers into one string with _iOSHelpers.ObjsToUuidSep and passes the runtime
  /// type's full name along. The returned handle becomes _uuid and is registered with
  /// _iOSHelpers.AddObject.
  /// </summary>
  public SKProductsRequest(object[] productIdentifiers) {
    var uuidString = UP_SKProductsRequest_alloc_initWithProductIdentifiers_(GetType().ToString(), _iOSHelpers.ObjsToUuidSep(productIdentifiers));
    _uuid = uuidString;
    _iOSHelpers.AddObject(uuidString, this);
  }

  static SKProductsRequest() {
  }

  public class DidReceiveEventArgs : EventArgs {
    public readonly SKProductsResponse response;

    public DidReceiveEventArgs(SKProductsResponse response): base() {
      this.response = response;
    }
  }

  internal class _SKProductsRequestDelegate : SKProductsRequestDelegate {
    internal EventHandler<DidReceiveEventArgs> _DidReceiveHandlers;
    internal EventHandler<DidFailEventArgs> _DidFailHandlers;
    internal EventHandler<System.EventArgs> _DidFinishHandlers;

    public _SKProductsRequestDelegate() {
    }

    public override void DidReceive(SKProductsRequest request, SKProductsResponse response) {
      if (_DidReceiveHandlers != null) {
        _DidReceiveHandlers(request, new DidReceiveEventArgs(response));
      }
    }

    public override void DidFail(SKRequest request, Foundation.NSError error) {
      if (_DidFailHandlers != null) {
        _DidFailHandlers(request, new DidFailEventArgs(error));
      }
    }

    public override void DidFinish(SKRequest request) {
      if (_DidFinishHandlers != null) {
        _DidFinishHandlers(request, System.EventArgs.Empty);
      }
    }
  }

  private _SKProductsRequestDelegate _Delegate;

  /// <summary>
  /// The first add creates the forwarding delegate and later adds reuse it; removing relies on an
  /// earlier add having created _Delegate.
  /// </summary>
  public event EventHandler<DidReceiveEventArgs> DidReceive {
    add {
      if (_Delegate == null) {
        Delegate = _Delegate = new _SKProductsRequestDelegate();
      }
      _Delegate._DidReceiveHandlers += value;
    }
    remove {
      _Delegate._DidReceiveHandlers -= value;
    }
  }

  /// <summary>
  /// Declared new, so it hides SKRequest.DidFail: handlers added through an SKRequest-typed
  /// reference go to SKRequest's own private delegate object, not to this one.
  /// </summary>
  public new event EventHandler<DidFailEventArgs> DidFail {
    add {
      if (_Delegate == null) {
        Delegate = _Delegate = new _SKProductsRequestDelegate();
      }
      _Delegate._DidFailHandlers += value;
    }
    remove {
      _Delegate._DidFailHandlers -= value;
    }
  }

  public new event EventHandler<System.EventArgs> DidFinish {
    add {
      if (_Delegate == null) {
        Delegate = _Delegate = new _SKProductsRequestDelegate();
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

  public virtual SKProductsRequestDelegate Delegate {
    set {
      // A null value sends null as the native delegate; otherwise only value.uuid crosses to
      // native code.
      var valueUuid = (value == null) ? null : value.uuid;
      UP_SKProductsRequest_set_delegate(_uuid, valueUuid);
    }
  }

}
}
