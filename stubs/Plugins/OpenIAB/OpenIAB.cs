// Stand-in for the OpenIAB billing plug-in (OnePF): there is no store here, so every purchase
// fails as unpaid, unless a test's own call has put its SKU in OpenIAB.paidSkus. A paid purchase
// is kept in the inventory until it is consumed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF {

	public enum OptionsVerifyMode { VERIFY_EVERYTHING }

	public enum SearchStrategy { INSTALLER_THEN_BEST_FIT }

	public class OpenIAB_Android {
		public const string STORE_GOOGLE = "com.google.play";
	}

	public class Options {
		public int checkInventoryTimeoutMs;
		public int discoveryTimeoutMs;
		public bool checkInventory;
		public OptionsVerifyMode verifyMode;
		public Dictionary<string, string> storeKeys;
		public SearchStrategy storeSearchStrategy;
	}

	public class Purchase {
		public string Sku;
	}

	public class Inventory {
		internal readonly Dictionary<string, Purchase> purchases = new Dictionary<string, Purchase> ();

		public bool HasPurchase (string sku)
		{
			return purchases.ContainsKey (sku);
		}

		public Purchase GetPurchase (string sku)
		{
			return purchases [sku];
		}
	}

	public class OpenIAB {
		/// <summary>SKUs whose next purchase is paid. Only tests add to it.</summary>
		public static readonly List<string> paidSkus = new List<string> ();
		static readonly Inventory inventory = new Inventory ();

		/// <summary>
		/// This stub only logs the mapping, while the real plug-in records it.
		/// </summary>
		public static void mapSku (string sku, string storeName, string storeSku)
		{
			Debug.Log ("[billing] map " + sku + " to " + storeSku + " on " + storeName);
		}

		/// <summary>
		/// The options are ignored and billing is reported as supported at once, while the real
		/// plug-in first connects to a store and may raise billingNotSupportedEvent.
		/// </summary>
		public static void init (Options options)
		{
			Debug.Log ("[billing] init");
			if (OpenIABEventManager.billingSupportedEvent != null)
				OpenIABEventManager.billingSupportedEvent ();
		}

		public static void purchaseProduct (string sku, string developerPayload)
		{
			if (!paidSkus.Remove (sku)) {
				Debug.Log ("[billing] purchase " + sku + ": unpaid");
				if (OpenIABEventManager.purchaseFailedEvent != null)
					OpenIABEventManager.purchaseFailedEvent (1, "Purchase of " + sku + " was not paid");
				return;
			}
			Purchase purchase = new Purchase { Sku = sku };
			inventory.purchases [sku] = purchase;
			Debug.Log ("[billing] purchase " + sku + ": paid");
			if (OpenIABEventManager.purchaseSucceededEvent != null)
				OpenIABEventManager.purchaseSucceededEvent (purchase);
		}

		/// <summary>
		/// The skus argument is ignored; every held purchase is reported.
		/// </summary>
		public static void queryInventory (string[] skus)
		{
			Debug.Log ("[billing] inventory: " + string.Join (", ", inventory.purchases.Keys));
			if (OpenIABEventManager.queryInventorySucceededEvent != null)
				OpenIABEventManager.queryInventorySucceededEvent (inventory);
		}

		public static void consumeProduct (Purchase purchase)
		{
			inventory.purchases.Remove (purchase.Sku);
			Debug.Log ("[billing] consumed " + purchase.Sku);
			if (OpenIABEventManager.consumePurchaseSucceededEvent != null)
				OpenIABEventManager.consumePurchaseSucceededEvent (purchase);
		}
	}
}

/// <summary>
/// The billing plug-in's callbacks, raised by OpenIAB.
/// </summary>
public class OpenIABEventManager {
	public static Action billingSupportedEvent;
	public static Action<string> billingNotSupportedEvent;
	public static Action<OnePF.Inventory> queryInventorySucceededEvent;
	public static Action<string> queryInventoryFailedEvent;
	public static Action<OnePF.Purchase> purchaseSucceededEvent;
	public static Action<int, string> purchaseFailedEvent;
	public static Action<OnePF.Purchase> consumePurchaseSucceededEvent;
	public static Action<string> consumePurchaseFailedEvent;
}
