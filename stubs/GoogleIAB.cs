// Stand-in for the in-app billing plug-in (not the store): no purchase is ever paid here, so every
// purchase answers purchaseFailedEvent. Only a test's own call to SetPaidForTest makes a product
// paid; then a purchase fires purchaseSucceededEvent and owns the product, and consumeProduct of an
// owned product fires consumePurchaseSucceededEvent.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void Purchased(GooglePurchase p) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(p); }
	internal static void Failed(string error, int code) { if (purchaseFailedEvent != null) purchaseFailedEvent(error, code); }
	internal static void Consumed(GooglePurchase p) { if (consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(p); }

	internal static void Clear()
	{
		purchaseSucceededEvent = null;
		purchaseFailedEvent = null;
		consumePurchaseSucceededEvent = null;
		queryInventorySucceededEvent = null;
		queryInventoryFailedEvent = null;
	}
}

public static class GoogleIAB
{
	static readonly HashSet<string> paid = new HashSet<string>();
	static readonly HashSet<string> owned = new HashSet<string>();

	/// <summary>The last product asked for, so a test can pay for it.</summary>
	public static string lastRequested { get; private set; }

	public static void init(string publicKey)
	{
		Debug.Log("billing: init");
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		lastRequested = sku;
		Debug.Log("billing: purchase " + sku + (paid.Contains(sku) ? ": paid" : ": not paid"));
		if (!paid.Contains(sku))
		{
			GoogleIABManager.Failed("not paid", 1);
			return;
		}
		paid.Remove(sku);
		owned.Add(sku);
		GoogleIABManager.Purchased(new GooglePurchase { productId = sku });
	}

	public static void consumeProduct(string sku)
	{
		Debug.Log("billing: consume " + sku);
		if (owned.Remove(sku))
			GoogleIABManager.Consumed(new GooglePurchase { productId = sku });
	}

	/// <summary>For tests only: the next purchase of this product is paid.</summary>
	public static void SetPaidForTest(string sku) { paid.Add(sku); }

	/// <summary>For tests only: nothing paid or owned, no listeners.</summary>
	public static void ResetForTest()
	{
		paid.Clear();
		owned.Clear();
		lastRequested = null;
		GoogleIABManager.Clear();
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			Debug.Log(obj);
		}
	}
}
