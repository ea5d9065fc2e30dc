// Stand-in for the OnePF OpenIAB plug-in's types, which the game only declares (IAPAndroid): no behaviour.
namespace OnePF
{
	public class SkuDetails { }
	public class Inventory { }
	public class Purchase { }
}
