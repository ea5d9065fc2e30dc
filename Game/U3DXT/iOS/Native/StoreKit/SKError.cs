/*
 * Error codes numbered from 0 in declared order, Unknown through StoreProductNotAvailable.
 */
namespace U3DXT.iOS.Native.StoreKit {
public enum SKError : int {
  Unknown,
  ClientInvalid,
  PaymentCancelled,
  PaymentInvalid,
  PaymentNotAllowed,
  StoreProductNotAvailable
}
}
