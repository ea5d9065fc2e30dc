/*
 * Holds the result of a products request. Two getters each fetch one string from native code by
 * the response's _uuid and turn it into an object array with _iOSHelpers.CreateObjectArray: one
 * for products and one for identifiers reported as invalid.
 */
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
public class SKProductsResponse : Foundation.NSObject {

  [DllImport ("__Internal")]
  protected static extern string UP_SKProductsResponse_get_invalidProductIdentifiers(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKProductsResponse_get_products(string objUuid);

  static SKProductsResponse() {
  }

  public static bool ClassExists {
    get;
    private set;
  }

  public virtual object[] invalidProductIdentifiers {
    get {
      string valueRaw_ = UP_SKProductsResponse_get_invalidProductIdentifiers(_uuid);
      return _iOSHelpers.CreateObjectArray(valueRaw_);
    }
  }

  public virtual object[] products {
    get {
      string valueRaw_ = UP_SKProductsResponse_get_products(_uuid);
      return _iOSHelpers.CreateObjectArray(valueRaw_);
    }
  }

}
}
