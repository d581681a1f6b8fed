// Stand-in for the Prime31 Google Play billing and AdMob plug-ins. It takes no payment: every purchase
// fails as unpaid, and the inventory holds nothing, unless a test's own call (RecordBought, visible to
// the tests alone) records an item as bought. AdMob only prints what it would show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;

		public override string ToString() => "GooglePurchase " + productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;

		public override string ToString() => "GoogleSkuInfo " + productId;
	}

	public static class GoogleIAB
	{
		/// <summary>
		/// Takes the key and checks nothing.
		/// </summary>
		public static void init(string publicKey) { }

		public static void queryInventory(string[] skus) => GoogleIABManager.QueryInventory(skus);

		public static void purchaseProduct(string sku) => GoogleIABManager.Purchase(sku);
	}

	public class GoogleIABManager
	{
		static readonly List<string> bought = new List<string>();

		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;

		/// <summary>
		/// For tests only: the item counts as paid for.
		/// </summary>
		internal static void RecordBought(string sku) => bought.Add(sku);

		internal static void QueryInventory(string[] skus)
		{
			List<GooglePurchase> owned = bought.Where(skus.Contains).Select(sku => new GooglePurchase { productId = sku }).ToList();
			queryInventorySucceededEvent?.Invoke(owned, skus.Select(sku => new GoogleSkuInfo { productId = sku }).ToList());
		}

		internal static void Purchase(string sku)
		{
			if (bought.Contains(sku))
				purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = sku });
			else
			{
				Debug.Log("GoogleIAB purchase of " + sku + " failed: unpaid");
				purchaseFailedEvent?.Invoke("unpaid", 1);
			}
		}

		internal static void Reset()
		{
			bought.Clear();
			purchaseSucceededEvent = null;
			purchaseFailedEvent = null;
			queryInventorySucceededEvent = null;
			queryInventoryFailedEvent = null;
		}
	}

	public static class Utils
	{
		public static void logObject(object obj) => Debug.Log(obj is IEnumerable items ? string.Join(", ", items.Cast<object>()) : obj);
	}

	public static class AdMobAndroid
	{
		static bool ready;

		/// <summary>
		/// An interstitial is ready once requested.
		/// </summary>
		public static void requestInterstital(string adUnitId)
		{
			Debug.Log("AdMob requestInterstital " + adUnitId);
			ready = true;
		}

		public static bool isInterstitalReady() => ready;

		public static void displayInterstital()
		{
			Debug.Log("AdMob interstitial shown");
			ready = false;
		}

		internal static void Reset() => ready = false;
	}
}
