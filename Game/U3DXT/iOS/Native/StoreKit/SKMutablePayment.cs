/*
 * Creates a native payment that can be edited after construction. Constructors either ask
 * _IosBaseClass._UP_NewObject for a new handle for the runtime type or adopt a handle passed in,
 * and both register the wrapper under that handle with _iOSHelpers.AddObject. The write-only
 * setters forward each new value to native code with that handle, while reads go through the
 * getters inherited from SKPayment.
 */
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
public class SKMutablePayment : SKPayment {

  [DllImport ("__Internal")]
  protected static extern string UP_SKMutablePayment_paymentWithProductIdentifier_(string identifier);

  [DllImport ("__Internal")]
  protected static extern string UP_SKMutablePayment_paymentWithProduct_(string product);

  [DllImport ("__Internal")]
  protected static extern string UP_SKMutablePayment_get_productIdentifier(string objUuid);

  [DllImport ("__Internal")]
  protected static extern void UP_SKMutablePayment_set_productIdentifier(string objUuid, string value);

  [DllImport ("__Internal")]
  protected static extern int UP_SKMutablePayment_get_quantity(string objUuid);

  [DllImport ("__Internal")]
  protected static extern void UP_SKMutablePayment_set_quantity(string objUuid, int value);

  [DllImport ("__Internal")]
  protected static extern string UP_SKMutablePayment_get_requestData(string objUuid);

  [DllImport ("__Internal")]
  protected static extern void UP_SKMutablePayment_set_requestData(string objUuid, string value);

  // Constructors
  public SKMutablePayment(_IosBaseClass._NewHelper helper) {
    _uuid = _IosBaseClass._UP_NewObject(GetType());
    _iOSHelpers.AddObject(_uuid, this);
  }

  /// <summary>
  /// Adopts an existing native object instead of creating one; the helper argument only selects
  /// this overload and is not read.
  /// </summary>
  public SKMutablePayment(_IosBaseClass._NewHelper helper, string uuid) {
    _uuid = uuid;
    _iOSHelpers.AddObject(_uuid, this);
  }

  public SKMutablePayment() {
    _uuid = _IosBaseClass._UP_NewObject(GetType());
    _iOSHelpers.AddObject(_uuid, this);
  }

  static SKMutablePayment() {
  }

  public static bool ClassExists {
    get;
    private set;
  }

  public virtual string productIdentifier {
    set {
      UP_SKMutablePayment_set_productIdentifier(_uuid, value);
    }
  }

  public virtual int quantity {
    set {
      UP_SKMutablePayment_set_quantity(_uuid, value);
    }
  }

  public virtual Foundation.NSData requestData {
    set {
      // Only the NSData's uuid crosses to native code, so a null value throws
      // NullReferenceException here.
      UP_SKMutablePayment_set_requestData(_uuid, value.uuid);
    }
  }

}
}
