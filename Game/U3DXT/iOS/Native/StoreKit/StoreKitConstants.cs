namespace U3DXT.iOS.Native.StoreKit {
public static class StoreKitConstants {
  /// <summary>
  /// Domain string to compare against an NSError's domain when deciding whether the SKError codes
  /// apply.
  /// </summary>
  public const string SKErrorDomain = "SKErrorDomain";
}
}
