/*
 * Runs SoomlaFoo against the stub store: a static constructor sets up the "Ads" and "Store"
 * objects once and sends Start, and BuyPaid marks the market paid for a batch of buys. The tests
 * check the goods built from the ids, that money is added only on paid buys, and that the banner
 * is hidden just once.
 */
using System;
using System.Linq;
using Soomla;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class SoomlaFooTests
{
	static readonly string[] ids = { "test.remove_ads", "test.money_200", "test.money_300", "test.money_500", "test.money_1000" };

	static SoomlaFooTests()
	{
		new GameObject( "Ads" ).AddComponent<LeadboltController>();
		GameObject store = new GameObject( "Store" );
		store.AddComponent<SoomlaFoo>().purchaseIDs = ids;
		store.SendMessage( "Start" );
	}

	static void BuyPaid( params string[] itemIds )
	{
		SoomlaStore.MarketPaid = true;
		try
		{
			foreach( string itemId in itemIds )
				SoomlaStore.BuyItem( itemId );
		}
		finally
		{
			// The reset sits in finally so that a purchase that throws cannot leave later tests
			// buying from a paid market.
			SoomlaStore.MarketPaid = false;
		}
	}

	[Fact]
	public void StartBuildsGoodsFromPurchaseIds()
	{
		Assert.Equal( ids, SoomlaTest.goods.Select( g => g.ItemId ) );
		Assert.IsType<LifetimeVG>( SoomlaTest.goods[0] );
		Assert.All( SoomlaTest.goods.Skip( 1 ), g => Assert.IsType<SingleUseVG>( g ) );
	}

	[Fact]
	public void OnlyPaidPurchasesAddMoney()
	{
		int money = PlayerPrefs.GetInt( "Money" );
		SoomlaStore.BuyItem( ids[2] );
		Assert.Equal( money, PlayerPrefs.GetInt( "Money" ) );
		BuyPaid( ids[2], ids[4] );
		// The paid buys of the 300 and 1000 packs are expected to add 300 + 1000 = 1300 in total.
		Assert.Equal( money + 1300, PlayerPrefs.GetInt( "Money" ) );
	}

	[Fact]
	public void PaidRemoveAdsHidesBannerOnce()
	{
		int hidden = 0;
		Action listener = () => hidden++;
		LeadboltController.onAdHiddenEvent += listener;
		BuyPaid( ids[0], ids[0] );
		LeadboltController.onAdHiddenEvent -= listener;
		Assert.True( PlayerPrefsX.GetBool( "cts_unlock_remove_ads" ) );
		Assert.Equal( 1, hidden );
	}
}
