// Stands in for U3DXT's IAP and core event argument types, which the game's handlers only declare.
using System;

namespace U3DXT.iOS.IAP
{
	public class InitializationEventArgs : EventArgs { }
	public class TransactionEventArgs : EventArgs { }
}

namespace U3DXT.Core
{
	public class U3DXTErrorEventArgs : EventArgs { }
}
