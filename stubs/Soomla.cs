// Stand-in for the Soomla store and the market behind it (a billing service, not rebuilt): the market answers unpaid unless a test sets it paid.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
		VirtualGood[] GetGoods();
	}

	public class VirtualCurrency
	{
	}

	public class VirtualCurrencyPack
	{
	}

	public class VirtualCategory
	{
	}

	public class MarketItem
	{
		public enum Consumable
		{
			CONSUMABLE
		}

		/// <summary>
		/// This stub drops the product id, consumable kind and price, whereas Soomla's MarketItem
		/// keeps them as fields.
		/// </summary>
		public MarketItem( string productId, Consumable consumable, double price )
		{
		}
	}

	public class PurchaseWithMarket
	{
		public PurchaseWithMarket( MarketItem marketItem )
		{
		}
	}

	public class PurchasableVirtualItem
	{
		public string ItemId;

		public PurchasableVirtualItem( string itemId )
		{
			ItemId = itemId;
		}
	}

	public class VirtualGood : PurchasableVirtualItem
	{
		public VirtualGood( string itemId ) : base( itemId )
		{
		}
	}

	public class LifetimeVG : VirtualGood
	{
		/// <summary>
		/// This stub ignores the name, description and purchase type and stores only the item id,
		/// unlike Soomla, which keeps all of them.
		/// </summary>
		public LifetimeVG( string name, string description, string itemId, PurchaseWithMarket purchaseType ) : base( itemId )
		{
		}
	}

	public class SingleUseVG : VirtualGood
	{
		public SingleUseVG( string name, string description, string itemId, PurchaseWithMarket purchaseType ) : base( itemId )
		{
		}
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
		public static Action<string> OnUnexpectedErrorInStore = delegate { };
	}

	public static class SoomlaStore
	{
		public static bool MarketPaid;
		static VirtualGood[] goods = { };

		public static void Initialize( IStoreAssets storeAssets )
		{
			goods = storeAssets.GetGoods();
		}

		public static void BuyItem( string itemId )
		{
			VirtualGood good = Array.Find( goods, g => g.ItemId == itemId );
			if( good == null )
			{
				StoreEvents.OnUnexpectedErrorInStore( ": no item " + itemId );
				return;
			}
			StoreEvents.OnItemPurchaseStarted( good );
			StoreEvents.OnMarketPurchaseStarted( good );
			if( !MarketPaid )
			{
				StoreEvents.OnUnexpectedErrorInStore( ": market purchase of " + itemId + " not paid" );
				return;
			}
			StoreEvents.OnMarketPurchase( good, "", new Dictionary<string, string>() );
			StoreEvents.OnItemPurchased( good, "" );
		}
	}
}
