/* Stands in for the native side of the StoreKit binding, built as lib__Internal.so (what [DllImport("__Internal")]
   finds beside the calling dll): each UP_* entry point forwards its name and arguments to the one managed
   callback registered at start (StoreKitStandIn.Dispatch), where the iOS StoreKit stand-in does the work.
   Strings come back malloc'd (the runtime frees them), doubles and floats through *d. */
#include <stdint.h>
#include <stdio.h>

typedef intptr_t (*up_callback)(const char *name, const char *a, const char *b, const char *c, double *d);
static up_callback cb;

void UP_SetCallback(up_callback f) { cb = f; }

#define CALL(a, b, c) double d = 0; intptr_t r = cb(__func__, a, b, c, &d); (void)r; (void)d
#define S0(n) char *n(void) { CALL(0, 0, 0); return (char *)r; }
#define S1(n) char *n(const char *a) { CALL(a, 0, 0); return (char *)r; }
#define S2(n) char *n(const char *a, const char *b) { CALL(a, b, 0); return (char *)r; }
#define I1(n) int n(const char *a) { CALL(a, 0, 0); return (int)r; }
#define L1(n) int64_t n(const char *a) { CALL(a, 0, 0); return (int64_t)r; }
#define F1(n) float n(const char *a) { CALL(a, 0, 0); return (float)d; }
#define D1(n) double n(const char *a) { CALL(a, 0, 0); return d; }
#define V1(n) void n(const char *a) { CALL(a, 0, 0); }
#define V2(n) void n(const char *a, const char *b) { CALL(a, b, 0); }
#define V3(n) void n(const char *a, const char *b, const char *c) { CALL(a, b, c); }
#define VI(n) void n(const char *a, int v) { char b[16]; snprintf(b, sizeof b, "%d", v); CALL(a, b, 0); }

S1(UP_SKDownload_get_contentIdentifier)
L1(UP_SKDownload_get_contentLength)
S1(UP_SKDownload_get_contentURL)
S1(UP_SKDownload_get_contentVersion)
I1(UP_SKDownload_get_downloadState)
S1(UP_SKDownload_get_error)
F1(UP_SKDownload_get_progress)
D1(UP_SKDownload_get_timeRemaining)
S1(UP_SKDownload_get_transaction)

V2(UP_SKMutablePayment_set_productIdentifier)
VI(UP_SKMutablePayment_set_quantity)
V2(UP_SKMutablePayment_set_requestData)

S1(UP_SKPayment_get_productIdentifier)
I1(UP_SKPayment_get_quantity)
S1(UP_SKPayment_get_requestData)

S0(UP_SKPaymentQueue_defaultQueue)
S1(UP_SKPaymentQueue_get_transactions)
V2(UP_SKPaymentQueue_addPayment_)
V2(UP_SKPaymentQueue_addTransactionObserver_)
V2(UP_SKPaymentQueue_cancelDownloads_)
V2(UP_SKPaymentQueue_finishTransaction_)
V2(UP_SKPaymentQueue_pauseDownloads_)
V2(UP_SKPaymentQueue_removeTransactionObserver_)
V1(UP_SKPaymentQueue_restoreCompletedTransactions)
V2(UP_SKPaymentQueue_resumeDownloads_)
V2(UP_SKPaymentQueue_startDownloads_)

S1(UP_SKPaymentTransaction_get_downloads)
S1(UP_SKPaymentTransaction_get_error)
S1(UP_SKPaymentTransaction_get_originalTransaction)
S1(UP_SKPaymentTransaction_get_payment)
D1(UP_SKPaymentTransaction_get_transactionDate)
S1(UP_SKPaymentTransaction_get_transactionIdentifier)
S1(UP_SKPaymentTransaction_get_transactionReceipt)
I1(UP_SKPaymentTransaction_get_transactionState)

V2(UP_SKPaymentTransactionObserver_set__paymentQueue_removedTransactions__handler)
V2(UP_SKPaymentTransactionObserver_set__paymentQueue_restoreCompletedTransactionsFailedWithError__handler)
V2(UP_SKPaymentTransactionObserver_set__paymentQueue_updatedDownloads__handler)
V2(UP_SKPaymentTransactionObserver_set__paymentQueue_updatedTransactions__handler)
V2(UP_SKPaymentTransactionObserver_set__paymentQueueRestoreCompletedTransactionsFinished__handler)

I1(UP_SKProduct_get_downloadable)
S1(UP_SKProduct_get_downloadContentLengths)
S1(UP_SKProduct_get_downloadContentVersion)
S1(UP_SKProduct_get_localizedDescription)
S1(UP_SKProduct_get_localizedTitle)
D1(UP_SKProduct_get_price)
S1(UP_SKProduct_get_priceLocale)
S1(UP_SKProduct_get_productIdentifier)

S2(UP_SKProductsRequest_alloc_initWithProductIdentifiers_)
V2(UP_SKProductsRequest_set_delegate)
V2(UP_SKProductsRequestDelegate_set__productsRequest_didReceiveResponse__handler)

S1(UP_SKProductsResponse_get_invalidProductIdentifiers)
S1(UP_SKProductsResponse_get_products)

V2(UP_SKRequest_set_delegate)
V1(UP_SKRequest_cancel)
V1(UP_SKRequest_start)
V2(UP_SKRequestDelegate_set__request_didFailWithError__handler)
V2(UP_SKRequestDelegate_set__requestDidFinish__handler)

V3(UP_SKStoreProductViewController_loadProductWithParameters_completionBlock_)
V2(UP_SKStoreProductViewController_set_delegate)
V2(UP_SKStoreProductViewControllerDelegate_set__productViewControllerDidFinish__handler)
