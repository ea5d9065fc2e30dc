// Stands in for U3DXT's Foundation wrappers (NSObject, NSError, NSData, NSLocale, NSURL): each wraps an
// object of the iOS stand-in (StoreKitStandIn) by its uuid.
namespace U3DXT.iOS.Native.Foundation
{
	public class NSObject
	{
		protected internal string _uuid;

		public string uuid { get { return _uuid; } }
	}

	public class NSError : NSObject
	{
		public int code { get { return (int)StoreKitStandIn.Prop(_uuid, "code"); } }
		public string domain { get { return (string)StoreKitStandIn.Prop(_uuid, "domain"); } }
		public string localizedDescription { get { return (string)StoreKitStandIn.Prop(_uuid, "localizedDescription"); } }
	}

	public class NSData : NSObject
	{
	}

	public class NSLocale : NSObject
	{
		public static readonly string currencySymbol = "currencySymbol";

		public object objectForKey(object key) { return StoreKitStandIn.Prop(_uuid, key.ToString()); }
	}

	public class NSURL : NSObject
	{
		public string absoluteString { get { return (string)StoreKitStandIn.Prop(_uuid, "absoluteString"); } }
	}
}
