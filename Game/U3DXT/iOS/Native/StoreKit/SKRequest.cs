/*
 * Provides the base wrapper for a native StoreKit request that can be started and cancelled. Start
 * and Cancel pass the request's _uuid to native code, and results arrive through a delegate. On
 * the first add, the DidFail and DidFinish events create that delegate as a private
 * _SKRequestDelegate and install it as the native delegate. The delegate's overrides raise the
 * stored handlers with the request as sender.
 */
using System;
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
public class SKRequest : Foundation.NSObject {

  [DllImport ("__Internal")]
  protected static extern string UP_SKRequest_get_delegate(string objUuid);

  [DllImport ("__Internal")]
  protected static extern void UP_SKRequest_set_delegate(string objUuid, string value);

  [DllImport ("__Internal")]
  protected static extern void UP_SKRequest_cancel(string objUuid);

  [DllImport ("__Internal")]
  protected static extern void UP_SKRequest_start(string objUuid);

  static SKRequest() {
  }

  public class DidFailEventArgs : EventArgs {
    public readonly Foundation.NSError error;

    public DidFailEventArgs(Foundation.NSError error): base() {
      this.error = error;
    }
  }

  internal class _SKRequestDelegate : SKRequestDelegate {
    internal EventHandler<DidFailEventArgs> _DidFailHandlers;
    internal EventHandler<System.EventArgs> _DidFinishHandlers;

    public _SKRequestDelegate() {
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

  private _SKRequestDelegate _Delegate;

  /// <summary>
  /// The first add installs the forwarding delegate, and removing relies on an earlier add having
  /// created _Delegate.
  /// </summary>
  public event EventHandler<DidFailEventArgs> DidFail {
    add {
      if (_Delegate == null) {
        Delegate = _Delegate = new _SKRequestDelegate();
      }
      _Delegate._DidFailHandlers += value;
    }
    remove {
      _Delegate._DidFailHandlers -= value;
    }
  }

  public event EventHandler<System.EventArgs> DidFinish {
    add {
      if (_Delegate == null) {
        Delegate = _Delegate = new _SKRequestDelegate();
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

  public virtual SKRequestDelegate Delegate {
    set {
      var valueUuid = (value == null) ? null : value.uuid;
      UP_SKRequest_set_delegate(_uuid, valueUuid);
    }
  }

public virtual void Cancel() {
  UP_SKRequest_cancel(_uuid);
}

/// <summary>
/// Subscribe to the events before calling this, so the native delegate is in place before any
/// callback.
/// </summary>
public virtual void Start() {
  UP_SKRequest_start(_uuid);
}
}
}
