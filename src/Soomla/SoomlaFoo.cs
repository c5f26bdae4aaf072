/*
 * Sets up the in-app store from a list of product ids set on the component, and applies rewards
 * when a market purchase completes. On Start the ids are turned into a store-asset description,
 * the store is initialized with it, and handlers are attached to store events. Those handlers log
 * each step and append it to a text field. A completed purchase is matched by its position in the
 * id list: the first id removes ads and the next four add coins to a saved Money value.
 */
using UnityEngine;
using Soomla.Store;
using System;
using System.Collections.Generic;
using Soomla;

public class SoomlaFoo : MonoBehaviour {

	string s = "<nothing>";
	/// <summary>
	/// Order matters here: OnMarketPurchase reads positions 0 to 4, and SoomlaTest builds one good
	/// per entry.
	/// </summary>
	public string[] purchaseIDs;

	void Start () {
		Debug.Log ("Initialize Soomla Foo Purchase Items No-"+purchaseIDs.Length);
		// The new SoomlaTest's constructor replaces the static goods list that its GetGoods later
		// returns to the store.
		SoomlaStore.Initialize (new SoomlaTest(purchaseIDs));

		StoreEvents.OnMarketPurchaseStarted += OnMarketPurchaseStarted;
		StoreEvents.OnMarketPurchase += OnMarketPurchase;
		StoreEvents.OnItemPurchaseStarted += OnItemPurchaseStarted;
		StoreEvents.OnItemPurchased += OnItemPurchased;
		StoreEvents.OnUnexpectedErrorInStore += OnUnexpectedErrorInStore;
	}
	public void OnMarketPurchaseStarted(PurchasableVirtualItem pvi) {
		Debug.Log("OnMarketPurchaseStarted: " + pvi.ItemId);
		s += "OnMarketPurchaseStarted: " + pvi.ItemId;
	}	
	public void OnItemPurchaseStarted(PurchasableVirtualItem pvi) {
		Debug.Log("OnItemPurchaseStarted: " + pvi.ItemId);
		s += "OnItemPurchaseStarted: " + pvi.ItemId;
	}	
	
	public void OnMarketPurchase(PurchasableVirtualItem pvi, string item, Dictionary<string, string> parameters) {
		Debug.Log("OnMarketPurchase: " + pvi.ItemId);
		// Checks run in list order. For example, buying purchaseIDs[2] with Money at 50 leaves
		// 350. GetInt gives 0 when the key is missing, so a first purchase of purchaseIDs[4] sets
		// Money to 1000. An id matching none changes nothing, but it is still appended to the log.
		if (pvi.ItemId == purchaseIDs[0]) {
			remove_ads();
			Debug.Log ("Test Purchased Successfully !");
		} else if (pvi.ItemId == purchaseIDs[1]) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 200);
			Debug.Log ("Test Purchased Successfully !");
		} else if (pvi.ItemId == purchaseIDs[2]) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 300);
			Debug.Log ("Test Purchased Successfully !");
		} else if (pvi.ItemId == purchaseIDs[3]) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 500);
			Debug.Log ("Test Purchased Successfully !");
		} else if (pvi.ItemId == purchaseIDs[4]) {
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 1000);
			Debug.Log ("Test Purchased Successfully !");
		}
		s += "OnMarketPurchase: " + pvi.ItemId;
	}
	public void OnItemPurchased(PurchasableVirtualItem pvi, string item) {
		Debug.Log("OnItemPurchased: " + pvi.ItemId);
		s += "OnItemPurchased: " + pvi.ItemId;
	}
		
	public void OnStoreControllerInitialized() {
		Debug.Log("OnStoreControllerInitialized");
		s += "OnStoreControllerInitialized";
	}
	public void OnUnexpectedErrorInStore(string err) {
		Debug.Log("OnUnexpectedErrorInStore" + err);
		s += "OnUnexpectedErrorInStore" + err;
	}

	public void remove_ads() {
		// The saved flag makes the unlock happen once: a repeat purchase neither hides the banner
		// again nor rewrites the flag.
		if (!(PlayerPrefsX.GetBool ("cts_unlock_remove_ads")) ){
			GSSdk.Instance.HideBanner ();
			PlayerPrefsX.SetBool ("cts_unlock_remove_ads", true);
		}
	}
}

namespace Soomla {
	public class SoomlaTest : IStoreAssets {
		/// <summary>
		/// Because this is static, each new SoomlaTest overwrites the goods that every instance
		/// returns. It stays null until one is constructed.
		/// </summary>
		public static VirtualGood[] goods=null;
		public SoomlaTest(string[] purchases) {
			goods = new VirtualGood[purchases.Length];
			for(int loop=0;loop<purchases.Length;loop++)
			{
				// Ids containing "remove_ads" become lifetime goods and the rest become single-use
				// goods. All share one name and description, and each gets a consumable market
				// item priced 0.99 under its own id.
				if(purchases[loop].Contains("remove_ads")){
					goods[loop] = new LifetimeVG(
					            "No Ads",                      // name
					            "Test purchase of MANAGED item.",       // description
					            purchases[loop],  // item id
					            new PurchaseWithMarket(new MarketItem(purchases[loop], MarketItem.Consumable.CONSUMABLE , 0.99)));
				}else{
					goods[loop] = new SingleUseVG (
					            "No Ads", // name
					            "Test purchase of MANAGED item.", // description
					            purchases[loop],  // item id
					            new PurchaseWithMarket(new MarketItem (purchases[loop],MarketItem.Consumable.CONSUMABLE, 0.99)));
				}
				Debug.Log("purchaseID:"+purchases[loop]);
			}
			Debug.Log ("Constructor Ends ..!");
			Debug.Log ("Soomla Test Num of Purchase items in Goods Array- " + (goods.Length).ToString ());
		}

		/// <summary>
		/// The version is fixed at 0 and currencies, packs and categories are empty, so the store
		/// holds only the goods built in the constructor.
		/// </summary>
		public int GetVersion() {
			return 0;
		}

		public VirtualCurrency[] GetCurrencies() {
			return new VirtualCurrency[] { } ;
		}

		public VirtualCurrencyPack[] GetCurrencyPacks() {
			return new VirtualCurrencyPack[] {} ;
		}

		public VirtualCategory[] GetCategories() {
			return new VirtualCategory[] {}; 
		}

		public VirtualGood[] GetGoods() {
			Debug.Log("Get Goods call !");
			return goods;
		}
	}
}
