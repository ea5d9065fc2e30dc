/*
 * Declares an import of the native UP_IAPXT_init entry point and an internal static flag,
 * _initialized, that starts false.
 */
using System.Runtime.InteropServices;

using U3DXT.iOS.Native.Internals;
using U3DXT.iOS.Native.StoreKit;

namespace U3DXT.iOS.Native.Internals {
internal class _IAPInit {

  [DllImport ("__Internal")]
  private static extern bool UP_IAPXT_init();

  internal static bool _initialized = false;

  static _IAPInit() {
  }

}
}
