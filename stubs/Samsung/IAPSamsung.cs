// Stand-in for the Samsung in-app purchase plug-in, a billing service: a purchase is printed and
// answered with the failure event (unpaid); nothing is ever bought. Not Samsung's code.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

public class IAPSamsungItem
{
	public string ProductID, Name, Description, Price;
}

public static class IAPSamsungManager
{
	public static event Action<List<IAPSamsungItem>> retrieveItemInfoSuccessEvent, retrievePurchasedItemInfoSuccessEvent;
	public static event Action<string> retrieveItemInfoFailureEvent, retrievePurchasedItemInfoFailureEvent, purchasedItemSuccessEvent, purchasedItemFailureEvent;

	internal static void Unpaid (string productId)
	{
		Engine.Print ("[store] purchase " + productId + ": unpaid");
		if (purchasedItemFailureEvent != null) purchasedItemFailureEvent ("unpaid");
	}
}

public static class IAPSamsung
{
	public static void purchaseProduct (int mode, string itemGroupId, string itemId) { IAPSamsungManager.Unpaid (itemId); }
}
