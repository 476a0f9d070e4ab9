/*
 * Wraps OpenIAB purchasing for the Google store. Start maps each SKU under the same name and
 * initializes with the key and options. PurchaseItem stores the SKU and callback in static fields
 * and starts the purchase. The purchase-success handler then queries inventory for the stored SKU,
 * and the query-success handler keeps that inventory and consumes the purchase. The caller's
 * PurchaseSuccessful runs right after the consume request. Since the state is static, one purchase
 * is tracked at a time.
 */
using UnityEngine;
using System.Collections.Generic;

namespace TorlaRa
{
public class AndroidInAppPurchases : MonoBehaviour
{
		//add your Array of IAP Item SKUs here
		public string[] SKUs;
		/// <summary>
		/// Sent as the Google store key in the init options.
		/// </summary>
		public string googlePublicKey;

		/// <summary>
		/// Inventory from the last successful query; null until one arrives.
		/// </summary>
		static OnePF.Inventory _inventory = null;

		private static string mCurrentPurchasedItem;//purchased item tracker
		private static IinAppPurchaseEvents callbackObj;// callback object for purchase Succeed

		/// <summary>
		/// Removing first means re-enabling never registers a handler twice; removing an absent
		/// handler does nothing.
		/// </summary>
		private void OnEnable ()
		{
				Debug.Log ("InAppPurchases::Removing Events..");
				OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
				OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
				OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
				OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
				OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
				OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
				OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
				OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;

				OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
				OpenIABEventManager.billingNotSupportedEvent += billingNotSupportedEvent;
				OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
				OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
				OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
				OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent;
				OpenIABEventManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
				OpenIABEventManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;

				Debug.Log ("InAppPurchases::Adding Events..");
		}

		void OnDisable ()
		{
				//Remove all event handlers
				OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
				OpenIABEventManager.billingNotSupportedEvent -= billingNotSupportedEvent;
				OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
				OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
				OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
				OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent;
				OpenIABEventManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
				OpenIABEventManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
				Debug.Log ("InAppPurchases::Removing Events..");
		}

		// Use this for initialization
		void Start ()
		{

				for (int i = 0; i < SKUs.Length; i++) {
						OnePF.OpenIAB.mapSku (SKUs [i], OnePF.OpenIAB_Android.STORE_GOOGLE, SKUs [i]);
				}

		
				OnePF.Options opt = new OnePF.Options ();
				// Timeouts are 20 s for the inventory check and 10 s for store discovery; since no
				// check runs at init, inventory is queried per purchase.
				opt.checkInventoryTimeoutMs = 20000;
				opt.discoveryTimeoutMs = 10000;
				opt.checkInventory = false;
				opt.verifyMode = OnePF.OptionsVerifyMode.VERIFY_EVERYTHING;
				opt.storeKeys = new Dictionary<string, string> {
						{ OnePF.OpenIAB_Android.STORE_GOOGLE, googlePublicKey }
				};
				opt.storeSearchStrategy = OnePF.SearchStrategy.INSTALLER_THEN_BEST_FIT;



		

				OnePF.OpenIAB.init (opt);
		}



		static private void QueryInventory (string sku)
		{
				Debug.Log ("InAppPurchases::QueryInventory");
				OnePF.OpenIAB.queryInventory (new string[]{ sku });
		}

	
	
		public static void PurchaseItem (string sku, MonoBehaviour context)
		{

				Debug.Log ("InAppPurchases::PurchaseItem");
				// A null context keeps the earlier callback, and a context without the interface
				// sets it to null through as.
				if (context != null) {
						callbackObj = context as IinAppPurchaseEvents;
				}
				mCurrentPurchasedItem = sku;
				// The developer payload is empty.
				OnePF.OpenIAB.purchaseProduct (sku, string.Empty);

		}

		static private void mConsumeProduct (string sku)
		{
				// Consumes only if the inventory holds this SKU; otherwise the callback is not
				// called.
				if ((_inventory != null) && (_inventory.HasPurchase (sku))) {
						OnePF.OpenIAB.consumeProduct (_inventory.GetPurchase (sku));
						Debug.Log ("InAppPurchases::consumeProduct");
						if (callbackObj != null) {
								// Runs right after the consume request, before
								// consumePurchaseSucceededEvent fires.
								callbackObj.PurchaseSuccessful (sku);
								Debug.Log ("InAppPurchases::callbackObj.PurchaseSuccessful");
						}
				}
		}

		private void billingSupportedEvent ()
		{
		}

		private void billingNotSupportedEvent (string error)
		{
				Debug.Log ("Billing not Supported. With Error::" + error);
		}

		static private void queryInventorySucceededEvent (OnePF.Inventory inventory)
		{
				// A null inventory is ignored and the earlier one is kept.
				if (inventory != null) {
						_inventory = inventory;
						mConsumeProduct (mCurrentPurchasedItem);
				}	
		}

		private void queryInventoryFailedEvent (string error)
		{
				Debug.Log ("queryInventoryFailedEvent Failed. With Error::" + error);
		}

		static private void purchaseSucceededEvent (OnePF.Purchase purchase)
		{
				// Ignores the purchase argument and uses the SKU stored by PurchaseItem.
				QueryInventory (mCurrentPurchasedItem);
		}

		private void purchaseFailedEvent (int errorCode, string errorMessage)
		{
				Debug.Log ("purchaseFailedEvent Failed. With Error::" + errorMessage);
		}

		private void consumePurchaseSucceededEvent (OnePF.Purchase purchase)
		{



		}

		private void consumePurchaseFailedEvent (string error)
		{
				Debug.Log ("consumePurchaseFailedEvent Failed. With Error::" + error);
		}
}
}
