/*
 * Reads a native payment transaction through getters that each pass the transaction's _uuid to an
 * "__Internal" function. Object-valued results such as payment, error, receipt and
 * originalTransaction come back as handle strings wrapped by _iOSHelpers.CreateObject. downloads
 * comes back as one string turned into an array, the state is cast from int, and the date is
 * converted from a count of seconds.
 */
using System;
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
/// <summary>
/// Declared order fixes the numbers: Purchasing is 0, Purchased 1, Failed 2 and Restored 3,
/// matching the int that transactionState casts.
/// </summary>
public enum SKPaymentTransactionState : int {
  Purchasing,
  Purchased,
  Failed,
  Restored
}

public class SKPaymentTransaction : Foundation.NSObject {

  [DllImport ("__Internal")]
  protected static extern string UP_SKPaymentTransaction_get_downloads(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKPaymentTransaction_get_error(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKPaymentTransaction_get_originalTransaction(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKPaymentTransaction_get_payment(string objUuid);

  [DllImport ("__Internal")]
  protected static extern double UP_SKPaymentTransaction_get_transactionDate(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKPaymentTransaction_get_transactionIdentifier(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKPaymentTransaction_get_transactionReceipt(string objUuid);

  [DllImport ("__Internal")]
  protected static extern int UP_SKPaymentTransaction_get_transactionState(string objUuid);

  static SKPaymentTransaction() {
  }

  public static bool ClassExists {
    get;
    private set;
  }

  public virtual object[] downloads {
    get {
      string valueRaw_ = UP_SKPaymentTransaction_get_downloads(_uuid);
      return _iOSHelpers.CreateObjectArray(valueRaw_);
    }
  }

  public virtual Foundation.NSError error {
    get {
      string value_ = UP_SKPaymentTransaction_get_error(_uuid);
      return _iOSHelpers.CreateObject<Foundation.NSError>(value_);
    }
  }

  public virtual SKPaymentTransaction originalTransaction {
    get {
      string value_ = UP_SKPaymentTransaction_get_originalTransaction(_uuid);
      return _iOSHelpers.CreateObject<SKPaymentTransaction>(value_);
    }
  }

  public virtual SKPayment payment {
    get {
      string value_ = UP_SKPaymentTransaction_get_payment(_uuid);
      return _iOSHelpers.CreateObject<SKPayment>(value_);
    }
  }

  public virtual DateTime transactionDate {
    get {
      double value_ = UP_SKPaymentTransaction_get_transactionDate(_uuid);
      // The native double counts seconds since the Unix epoch; adding it to the epoch in UTC gives
      // a UTC DateTime, so 86400 yields exactly one day later. AddSeconds throws
      // ArgumentOutOfRangeException if the result falls outside DateTime's range.
      return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(value_);
    }
  }

  public virtual string transactionIdentifier {
    get {
      string value_ = UP_SKPaymentTransaction_get_transactionIdentifier(_uuid);
      return value_;
    }
  }

  public virtual Foundation.NSData transactionReceipt {
    get {
      string value_ = UP_SKPaymentTransaction_get_transactionReceipt(_uuid);
      return _iOSHelpers.CreateObject<Foundation.NSData>(value_);
    }
  }

  public virtual SKPaymentTransactionState transactionState {
    get {
      int value_ = UP_SKPaymentTransaction_get_transactionState(_uuid);
      // There is no range check, so an int above 3 casts to an unnamed SKPaymentTransactionState.
      return (SKPaymentTransactionState) value_;
    }
  }

}
}
