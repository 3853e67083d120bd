// Stand-in for the Soomla store plug-in, a billing service: BuyItem is printed and never paid, so
// no coin pack is ever granted. Soomla.StoreSamples is only imported. Not Soomla's code.
using UnityEngine.StandIn;

namespace Soomla
{
	public static class StoreInventory
	{
		public static void BuyItem (string itemId) { Engine.Print ("[store] BuyItem " + itemId + ": unpaid"); }
	}
}

namespace Soomla.StoreSamples
{
	public static class StoreInfo { }
}
