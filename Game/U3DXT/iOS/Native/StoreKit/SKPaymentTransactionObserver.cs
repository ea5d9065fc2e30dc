/*
 * Serves as the base class for receiving payment-queue callbacks from native code. A subclass must
 * implement UpdatedTransactions and may override the four other callbacks. _InitImplementedMethods
 * wraps each callback in a lambda and assigns it to a private handler property. Each property
 * setter keeps the delegate in its _ref field and turns it into a string with the matching _Setup_
 * method, using the lambda's method name, declaring type and target. It then passes that string,
 * together with the observer's _uuid, to native code. SKPaymentQueue.AddTransactionObserver sends
 * only the observer's uuid.
 */
using System;
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
public abstract partial class SKPaymentTransactionObserver : _IosBaseDelegate {

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentTransactionObserver_set__paymentQueue_removedTransactions__handler(string objUuid, string value);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentTransactionObserver_set__paymentQueue_restoreCompletedTransactionsFailedWithError__handler(string objUuid, string value);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentTransactionObserver_set__paymentQueue_updatedDownloads__handler(string objUuid, string value);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentTransactionObserver_set__paymentQueue_updatedTransactions__handler(string objUuid, string value);

  [DllImport ("__Internal")]
  protected static extern void UP_SKPaymentTransactionObserver_set__paymentQueueRestoreCompletedTransactionsFinished__handler(string objUuid, string value);

  static SKPaymentTransactionObserver() {
  }

  /// <summary>
  /// Each check looks at the public method of that name on the runtime type, which can never be
  /// abstract for a constructed object. So all five handlers are registered with native code,
  /// including those whose empty default bodies the subclass leaves in place.
  /// </summary>
  protected override void _InitImplementedMethods() {
    if (!(GetType().GetMethod("RemovedTransactions").IsAbstract)) {
      _paymentQueue_removedTransactions__handler = (queue, transactions) => RemovedTransactions(queue, transactions);
    }
    if (!(GetType().GetMethod("RestoreCompletedTransactionsFailed").IsAbstract)) {
      _paymentQueue_restoreCompletedTransactionsFailedWithError__handler = (queue, error) => RestoreCompletedTransactionsFailed(queue, error);
    }
    if (!(GetType().GetMethod("UpdatedDownloads").IsAbstract)) {
      _paymentQueue_updatedDownloads__handler = (queue, downloads) => UpdatedDownloads(queue, downloads);
    }
    if (!(GetType().GetMethod("UpdatedTransactions").IsAbstract)) {
      _paymentQueue_updatedTransactions__handler = (queue, transactions) => UpdatedTransactions(queue, transactions);
    }
    if (!(GetType().GetMethod("RestoreCompletedTransactionsFinished").IsAbstract)) {
      _paymentQueueRestoreCompletedTransactionsFinished__handler = (queue) => RestoreCompletedTransactionsFinished(queue);
    }
  }

  /// <summary>
  /// Holds the delegate on the managed side, since only a string derived from it reaches native
  /// code.
  /// </summary>
  private Action<SKPaymentQueue, object[]> _paymentQueue_removedTransactions__handler_ref;
  /// <summary>
  /// Assigning stores the delegate, converts it through
  /// _Setup_paymentQueue_removedTransactions__handler, then passes the result with _uuid to native
  /// code; the four handler properties below repeat this sequence for their own callbacks.
  /// </summary>
  private Action<SKPaymentQueue, object[]> _paymentQueue_removedTransactions__handler {
    set {
      _paymentQueue_removedTransactions__handler_ref = value;
      // A null handler leaves value_ null, so null is sent to native code for this callback.
      string value_ = null;
      if (value != null) {
          value_ = _Setup_paymentQueue_removedTransactions__handler(value.Method.Name, value.Method.DeclaringType.FullName, value.Target);
      }
      UP_SKPaymentTransactionObserver_set__paymentQueue_removedTransactions__handler(_uuid, value_);
    }
  }

  private Action<SKPaymentQueue, Foundation.NSError> _paymentQueue_restoreCompletedTransactionsFailedWithError__handler_ref;
  private Action<SKPaymentQueue, Foundation.NSError> _paymentQueue_restoreCompletedTransactionsFailedWithError__handler {
    set {
      _paymentQueue_restoreCompletedTransactionsFailedWithError__handler_ref = value;
      string value_ = null;
      if (value != null) {
          value_ = _Setup_paymentQueue_restoreCompletedTransactionsFailedWithError__handler(value.Method.Name, value.Method.DeclaringType.FullName, value.Target);
      }
      UP_SKPaymentTransactionObserver_set__paymentQueue_restoreCompletedTransactionsFailedWithError__handler(_uuid, value_);
    }
  }

  private Action<SKPaymentQueue, object[]> _paymentQueue_updatedDownloads__handler_ref;
  private Action<SKPaymentQueue, object[]> _paymentQueue_updatedDownloads__handler {
    set {
      _paymentQueue_updatedDownloads__handler_ref = value;
      string value_ = null;
      if (value != null) {
          value_ = _Setup_paymentQueue_updatedDownloads__handler(value.Method.Name, value.Method.DeclaringType.FullName, value.Target);
      }
      UP_SKPaymentTransactionObserver_set__paymentQueue_updatedDownloads__handler(_uuid, value_);
    }
  }

  private Action<SKPaymentQueue, object[]> _paymentQueue_updatedTransactions__handler_ref;
  private Action<SKPaymentQueue, object[]> _paymentQueue_updatedTransactions__handler {
    set {
      _paymentQueue_updatedTransactions__handler_ref = value;
      string value_ = null;
      if (value != null) {
          value_ = _Setup_paymentQueue_updatedTransactions__handler(value.Method.Name, value.Method.DeclaringType.FullName, value.Target);
      }
      UP_SKPaymentTransactionObserver_set__paymentQueue_updatedTransactions__handler(_uuid, value_);
    }
  }

  private Action<SKPaymentQueue> _paymentQueueRestoreCompletedTransactionsFinished__handler_ref;
  private Action<SKPaymentQueue> _paymentQueueRestoreCompletedTransactionsFinished__handler {
    set {
      _paymentQueueRestoreCompletedTransactionsFinished__handler_ref = value;
      string value_ = null;
      if (value != null) {
          value_ = _Setup_paymentQueueRestoreCompletedTransactionsFinished__handler(value.Method.Name, value.Method.DeclaringType.FullName, value.Target);
      }
      UP_SKPaymentTransactionObserver_set__paymentQueueRestoreCompletedTransactionsFinished__handler(_uuid, value_);
    }
  }

/// <summary>
/// The default does nothing; override it to react to transactions removed from the queue.
/// </summary>
public virtual void RemovedTransactions(SKPaymentQueue queue, object[] transactions) {
}

public virtual void RestoreCompletedTransactionsFailed(SKPaymentQueue queue, Foundation.NSError error) {
}
/// <summary>
/// This is the only callback a subclass must implement; it receives the queue and the changed
/// transactions as an object array whose items need casting.
/// </summary>
public abstract void UpdatedTransactions(SKPaymentQueue queue, object[] transactions);

public virtual void UpdatedDownloads(SKPaymentQueue queue, object[] downloads) {
}

public virtual void RestoreCompletedTransactionsFinished(SKPaymentQueue queue) {
}
}
}
