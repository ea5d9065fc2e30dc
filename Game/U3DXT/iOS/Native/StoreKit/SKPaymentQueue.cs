/*
 * Wraps the native payment queue. Callers obtain the queue from DefaultQueue, submit payments with
 * AddPayment, and receive transaction updates through observers registered with
 * AddTransactionObserver; FinishTransaction hands a handled transaction back to the queue. Every
 * instance method passes the queue's _uuid together with the argument's uuid. Methods that take an
 * array of downloads first pack it into one string with _iOSHelpers.ObjsToUuidSep.
 */
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
public class SKPaymentQueue : Foundation.NSObject {

  [DllImport ("__Internal")]
  protected static extern bool UP_SKPaymentQueue_canMakePayments();

  [DllImport ("__Internal")]
  protected static extern string UP_SKPaymentQueue_defaultQueue();

  [DllImport ("__Internal")]
  protected static extern string UP_SKPaymentQueue_get_transactions(string objUuid);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentQueue_addPayment_(string objUuid, string payment);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentQueue_addTransactionObserver_(string objUuid, string observer);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentQueue_cancelDownloads_(string objUuid, string downloads);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentQueue_finishTransaction_(string objUuid, string transaction);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentQueue_pauseDownloads_(string objUuid, string downloads);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentQueue_removeTransactionObserver_(string objUuid, string observer);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentQueue_restoreCompletedTransactions(string objUuid);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentQueue_resumeDownloads_(string objUuid, string downloads);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentQueue_startDownloads_(string objUuid, string downloads);

  static SKPaymentQueue() {
  }

  public static bool ClassExists {
    get;
    private set;
  }

  /// <summary>
  /// Each call asks native code for the queue handle and wraps it with _iOSHelpers.CreateObject.
  /// </summary>
  public static SKPaymentQueue DefaultQueue() {
    string value_ = UP_SKPaymentQueue_defaultQueue();
    return _iOSHelpers.CreateObject<SKPaymentQueue>(value_);
  }

  /// <summary>
  /// Read fresh on every access: native code returns all transactions as one string, which
  /// _iOSHelpers.CreateObjectArray turns into an object array whose items need casting.
  /// </summary>
  public virtual object[] transactions {
    get {
      string valueRaw_ = UP_SKPaymentQueue_get_transactions(_uuid);
      return _iOSHelpers.CreateObjectArray(valueRaw_);
    }
  }

  /// <summary>
  /// payment must not be null, since its uuid is read before the native call.
  /// </summary>
  public virtual void AddPayment(SKPayment payment) {
    UP_SKPaymentQueue_addPayment_(_uuid, payment.uuid);
  }

  public virtual void AddTransactionObserver(SKPaymentTransactionObserver observer) {
    UP_SKPaymentQueue_addTransactionObserver_(_uuid, observer.uuid);
  }

  /// <summary>
  /// downloads is packed into one string by _iOSHelpers.ObjsToUuidSep, and PauseDownloads,
  /// ResumeDownloads and StartDownloads pass their arrays the same way.
  /// </summary>
  public virtual void CancelDownloads(object[] downloads) {
    UP_SKPaymentQueue_cancelDownloads_(_uuid, _iOSHelpers.ObjsToUuidSep(downloads));
  }

  public virtual void FinishTransaction(SKPaymentTransaction transaction) {
    UP_SKPaymentQueue_finishTransaction_(_uuid, transaction.uuid);
  }

  public virtual void PauseDownloads(object[] downloads) {
    UP_SKPaymentQueue_pauseDownloads_(_uuid, _iOSHelpers.ObjsToUuidSep(downloads));
  }

  public virtual void RemoveTransactionObserver(SKPaymentTransactionObserver observer) {
    UP_SKPaymentQueue_removeTransactionObserver_(_uuid, observer.uuid);
  }

  public virtual void RestoreCompletedTransactions() {
    UP_SKPaymentQueue_restoreCompletedTransactions(_uuid);
  }

  public virtual void ResumeDownloads(object[] downloads) {
    UP_SKPaymentQueue_resumeDownloads_(_uuid, _iOSHelpers.ObjsToUuidSep(downloads));
  }

  public virtual void StartDownloads(object[] downloads) {
    UP_SKPaymentQueue_startDownloads_(_uuid, _iOSHelpers.ObjsToUuidSep(downloads));
  }

}
}
