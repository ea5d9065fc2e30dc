/*
 * Wraps a native product in read-only properties, each getter passing the product's _uuid to an
 * "__Internal" function. price is converted from double to decimal, and priceLocale and
 * downloadContentLengths are built from handle strings by _iOSHelpers. localizedPrice combines
 * priceLocale and price into display text.
 */
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
public class SKProduct : Foundation.NSObject {

  [DllImport ("__Internal")]
  protected static extern bool UP_SKProduct_get_downloadable(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKProduct_get_downloadContentLengths(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKProduct_get_downloadContentVersion(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKProduct_get_localizedDescription(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKProduct_get_localizedTitle(string objUuid);

  [DllImport ("__Internal")]
  protected static extern double UP_SKProduct_get_price(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKProduct_get_priceLocale(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKProduct_get_productIdentifier(string objUuid);

  static SKProduct() {
  }

  /// <summary>
  /// Concatenates the value priceLocale holds under currencySymbol with the price in fixed point to
  /// two decimals under the current culture. A symbol "$" with price 4.5 gives "$4.50", 0.999 gives
  /// "$1.00", and a culture using a comma separator gives "$4,50". Each read makes two native round
  /// trips, one through priceLocale and one through price.
  /// </summary>
  public string localizedPrice {
    get {
      return priceLocale.objectForKey(Foundation.NSLocale.currencySymbol) + price.ToString("f2");
    }
  }

  public static bool ClassExists {
    get;
    private set;
  }

  public virtual bool downloadable {
    get {
      bool value_ = UP_SKProduct_get_downloadable(_uuid);
      return value_;
    }
  }

  public virtual object[] downloadContentLengths {
    get {
      string valueRaw_ = UP_SKProduct_get_downloadContentLengths(_uuid);
      return _iOSHelpers.CreateObjectArray(valueRaw_);
    }
  }

  public virtual string downloadContentVersion {
    get {
      string value_ = UP_SKProduct_get_downloadContentVersion(_uuid);
      return value_;
    }
  }

  public virtual string localizedDescription {
    get {
      string value_ = UP_SKProduct_get_localizedDescription(_uuid);
      return value_;
    }
  }

  public virtual string localizedTitle {
    get {
      string value_ = UP_SKProduct_get_localizedTitle(_uuid);
      return value_;
    }
  }

  public virtual decimal price {
    get {
      // The explicit double-to-decimal cast throws OverflowException for NaN, infinity or values
      // beyond decimal's range.
      decimal value_ = (decimal) UP_SKProduct_get_price(_uuid);
      return value_;
    }
  }

  public virtual Foundation.NSLocale priceLocale {
    get {
      string value_ = UP_SKProduct_get_priceLocale(_uuid);
      return _iOSHelpers.CreateObject<Foundation.NSLocale>(value_);
    }
  }

  public virtual string productIdentifier {
    get {
      string value_ = UP_SKProduct_get_productIdentifier(_uuid);
      return value_;
    }
  }

}
}
