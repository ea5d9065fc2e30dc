/*
 * Wraps a native StoreKit download object behind read-only properties. Each getter passes the
 * wrapper's _uuid handle to a matching function linked into the app through "__Internal" and
 * returns the result. Plain values come back as they are, enums are cast from int, and object
 * results arrive as handle strings that _iOSHelpers.CreateObject turns into managed wrappers. The
 * class keeps no state of its own beyond the inherited handle, so every read goes back to native
 * code.
 */
using System.Runtime.InteropServices;
using U3DXT.iOS.Native.Internals;

namespace U3DXT.iOS.Native.StoreKit {
/// <summary>
/// Values count up from 0 in declared order, so native state 0 reads as Waiting and 5 as Cancelled;
/// downloadState depends on this order.
/// </summary>
public enum SKDownloadState : int {
  Waiting,
  Active,
  Paused,
  Finished,
  Failed,
  Cancelled
}

public class SKDownload : Foundation.NSObject {

  [DllImport ("__Internal")]
  protected static extern string UP_SKDownload_get_contentIdentifier(string objUuid);

  [DllImport ("__Internal")]
  protected static extern long UP_SKDownload_get_contentLength(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKDownload_get_contentURL(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKDownload_get_contentVersion(string objUuid);

  [DllImport ("__Internal")]
  protected static extern int UP_SKDownload_get_downloadState(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKDownload_get_error(string objUuid);

  [DllImport ("__Internal")]
  protected static extern float UP_SKDownload_get_progress(string objUuid);

  [DllImport ("__Internal")]
  protected static extern double UP_SKDownload_get_timeRemaining(string objUuid);

  [DllImport ("__Internal")]
  protected static extern string UP_SKDownload_get_transaction(string objUuid);

  static SKDownload() {
  }

  public static bool ClassExists {
    get;
    private set;
  }

  public const double TimeRemainingUnknown = -1;

  public virtual string contentIdentifier {
    get {
      string value_ = UP_SKDownload_get_contentIdentifier(_uuid);
      return value_;
    }
  }

  public virtual long contentLength {
    get {
      long value_ = UP_SKDownload_get_contentLength(_uuid);
      return value_;
    }
  }

  public virtual Foundation.NSURL contentURL {
    get {
      string value_ = UP_SKDownload_get_contentURL(_uuid);
      // contentURL, error and transaction all return wrappers built from a handle string, and none
      // of these getters checks that string before passing it on.
      return _iOSHelpers.CreateObject<Foundation.NSURL>(value_);
    }
  }

  public virtual string contentVersion {
    get {
      string value_ = UP_SKDownload_get_contentVersion(_uuid);
      return value_;
    }
  }

  public virtual SKDownloadState downloadState {
    get {
      int value_ = UP_SKDownload_get_downloadState(_uuid);
      // The cast does no range check, so a native value outside 0 to 5 yields an SKDownloadState
      // with no named member.
      return (SKDownloadState) value_;
    }
  }

  public virtual Foundation.NSError error {
    get {
      string value_ = UP_SKDownload_get_error(_uuid);
      return _iOSHelpers.CreateObject<Foundation.NSError>(value_);
    }
  }

  public virtual float progress {
    get {
      float value_ = UP_SKDownload_get_progress(_uuid);
      return value_;
    }
  }

  public virtual double timeRemaining {
    get {
      double value_ = UP_SKDownload_get_timeRemaining(_uuid);
      return value_;
    }
  }

  public virtual SKPaymentTransaction transaction {
    get {
      string value_ = UP_SKDownload_get_transaction(_uuid);
      return _iOSHelpers.CreateObject<SKPaymentTransaction>(value_);
    }
  }

}
}
