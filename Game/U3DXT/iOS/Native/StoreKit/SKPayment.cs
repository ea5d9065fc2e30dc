/*
 * Gives a read-only view of a native payment: each getter sends the object's _uuid to a matching
 * "__Internal" function. productIdentifier and quantity are returned as received, and the
 * requestData handle string is wrapped with _iOSHelpers.CreateObject. SKMutablePayment derives
 * from it and adds setters.
 */
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
public class SKPayment : Foundation.NSObject {

  [DllImport ("__Internal")]
  protected static extern string UP_SKPayment_paymentWithProduct_(string product);

  [DllImport ("__Internal")]
  protected static extern string UP_SKPayment_paymentWithProductIdentifier_(string identifier);

  [DllImport ("__Internal")]
  protected static extern string UP_SKPayment_get_productIdentifier(string objUuid);

  [DllImport ("__Internal")]
  protected static extern int UP_SKPayment_get_quantity(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKPayment_get_requestData(string objUuid);

  static SKPayment() {
  }

  public static bool ClassExists {
    get;
    private set;
  }

  public virtual string productIdentifier {
    get {
      string value_ = UP_SKPayment_get_productIdentifier(_uuid);
      return value_;
    }
  }

  public virtual int quantity {
    get {
      int value_ = UP_SKPayment_get_quantity(_uuid);
      return value_;
    }
  }

  /// <summary>
  /// requestData comes back from native code as a handle string, so the returned NSData is a
  /// wrapper around the native data object.
  /// </summary>
  public virtual Foundation.NSData requestData {
    get {
      string value_ = UP_SKPayment_get_requestData(_uuid);
      return _iOSHelpers.CreateObject<Foundation.NSData>(value_);
    }
  }

}
}
