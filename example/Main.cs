/*
 * Sets up an ad object and a store object, sends Start to the store with five product ids, then
 * hooks ad events, creates and loads an ad, buys the second id and prints the stored money.
 */
using UnityEngine;
using Soomla.Store;

public class Example
{
	static void Main( string[] args )
	{
		new GameObject( "Ads" ).AddComponent<LeadboltController>();
		GameObject store = new GameObject( "Store" );
		SoomlaFoo foo = store.AddComponent<SoomlaFoo>();
		foo.purchaseIDs = new string[] { "game.remove_ads", "game.money_200", "game.money_300", "game.money_500", "game.money_1000" };
		store.SendMessage( "Start" );

		LeadboltController.onAdLoadedEvent += () => Debug.Log( "Listener: ad loaded" );
		LeadboltController.onAdCachedEvent += () => Debug.Log( "Listener: ad cached" );
		LeadboltController.onAdHiddenEvent += () => Debug.Log( "Listener: ad hidden" );
		LeadboltController.createAdWithSectionId( args.Length > 0 ? args[0] : "1" );
		LeadboltController.setAdditionalDockingMargin( 10 );
		LeadboltController.loadAdToCache();
		LeadboltController.loadAd();

		// MarketPaid is never set here, so the stub store stops at the unexpected-error event and
		// raises no purchase events.
		SoomlaStore.BuyItem( foo.purchaseIDs[1] );
		Debug.Log( "Money: " + PlayerPrefs.GetInt( "Money" ) );
	}
}
