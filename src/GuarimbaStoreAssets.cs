using UnityEngine;
using System.Collections.Generic;
using Soomla;
using Soomla.Store;

/// <summary>
/// Catalog passed to SoomlaStore.Initialize: two currencies, the no-ads and first-play goods, five
/// lettuce packs and one category.
/// </summary>
public class GuarimbaStoreAssets : IStoreAssets {
	/** Static Final Members **/
	public const string HUNDRED_LETTUCE_PACK_PRODUCT_ID = "100_lettuces_pack";
	public const string TWO_HUNDRED_FIFTY_LETTUCE_PACK_PRODUCT_ID = "250_lettuces_pack";
	public const string SEVEN_HUNDRED_LETTUCE_PACK_PRODUCT_ID = "700_lettuces_pack";
	public const string THOUSAND_SIX_HUNDRED_LETTUCE_PACK_PRODUCT_ID = "1600_lettuces_pack";
	public const string FOUR_THOUSAND_TWO_HUNDRED_LETTUCE_PACK_PRODUCT_ID = "4200_lettuces_pack";
	/// <summary>
	/// Same string as the no-ads good's item id, which lets SoomlaInit give the good through this
	/// constant.
	/// </summary>
	public const string NO_ADS_LIFETIME_PRODUCT_ID = "no_ads";

	/// <summary>
	/// The currency item ids are also used as string literals in balance lookups, pack definitions
	/// and SoomlaInit, so renaming one needs the same change in all of them.
	/// </summary>
	public static VirtualCurrency LETTUCE_CURRENCY = new VirtualCurrency(
		"Lettuce currency",           						// name
		"Collect Lettuce to buy coins, characters and objects", // description
		"currency_lettuce"   								// item id
		);
	
	public static VirtualCurrency COIN_CURRENCY = new VirtualCurrency(
		"Coin currency",           						// name
		"Collect Coin to buy characters and objects", // description
		"currency_coin"   								// item id
		);

	/// <summary>
	/// A lifetime good is owned at most once; this one is bought with real money at 0.99.
	/// </summary>
	public static VirtualGood NO_ADS_LTVG = new LifetimeVG (
	    "No Ads",                                            // name
	    "No More Ads!",                                   // description
	    "no_ads",                                           // item id
	    new PurchaseWithMarket(NO_ADS_LIFETIME_PRODUCT_ID, 0.99)// the way this virtual good is purchased
		);
	/// <summary>
	/// Larger packs give more lettuces per unit of price: 100 for 0.99 is about 101 per unit, 4200
	/// for 12.99 about 323.
	/// </summary>
	public static VirtualCurrencyPack LETTUCE_PACK_100 = new VirtualCurrencyPack(
	    "100 Lettuces",                                   // name
	    "This is a 100-lettuces pack",                    // description
	    "lettuces_100",                              // item id
	    100,                                            // number of currencies in the pack
	    "currency_lettuce",                            //the currency associated with this pack
	    new PurchaseWithMarket(HUNDRED_LETTUCE_PACK_PRODUCT_ID, 0.99)     // the way this virtual good is purchased
	    );
	
	public static VirtualCurrencyPack LETTUCE_PACK_250 = new VirtualCurrencyPack(
	    "250 Lettuces",                             // name
	    "This is a 250-lettuces pack",    // description
	    "lettuces_250",                        // item id
	    250,                                      // number of currencies in the pack
	    "currency_lettuce",                     // the currency associated with this pack
	    new PurchaseWithMarket(TWO_HUNDRED_FIFTY_LETTUCE_PACK_PRODUCT_ID, 1.99)           // the way this virtual good is purchased
	    );
	
	/// <summary>
	/// This pack and the two larger ones also grant no-ads through SoomlaInit.onItemPurchased.
	/// </summary>
	public static VirtualCurrencyPack LETTUCE_PACK_700 = new VirtualCurrencyPack(
	    "700 Lettuces",                                   // name
	    "This is a 700-lettuces pack",    // description
	    "lettuces_700",                              // item id
	    700,                                            // number of currencies in the pack
	    "currency_lettuce",                            // the currency associated with this pack
	    new PurchaseWithMarket(SEVEN_HUNDRED_LETTUCE_PACK_PRODUCT_ID, 3.99)     // the way this virtual good is purchased
	    );
	
	public static VirtualCurrencyPack LETTUCE_PACK_1600 = new VirtualCurrencyPack(
	    "1600 Lettuces",                                 // name
	    "This is a 1600-lettuces pack", // description
	    "lettuces_1600",                            // item id
	    1600,                                          // number of currencies in the pack
	    "currency_lettuce",                           // the currency associated with this pack
	    new PurchaseWithMarket(THOUSAND_SIX_HUNDRED_LETTUCE_PACK_PRODUCT_ID, 6.99)    // the way this virtual good is purchased
	    );
	
	public static VirtualCurrencyPack LETTUCE_PACK_4200 = new VirtualCurrencyPack(
	    "4200 Lettuces",                                // name
	    "This is a 4200-lettuces pack", // description
	    "lettuces_4200",                           // item id
	    4200,                                         // number of currencies in the pack
	    "currency_lettuce",                          // the currency associated with this pack
	    new PurchaseWithMarket(FOUR_THOUSAND_TWO_HUNDRED_LETTUCE_PACK_PRODUCT_ID, 12.99)  // the way this virtual good is purchased
	    );
	
	public const string CHARACTER_ITEM_ID = "character";
	public const string OBJECT_ITEM_ID = "object";
	public const string BOOSTER_ITEM_ID = "booster";
	public const string HELPER_ITEM_ID = "helper";
	
	//initialize all the categories that will compose this store
	public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
	    "General", new List<string>(new string[]{CHARACTER_ITEM_ID,OBJECT_ITEM_ID,BOOSTER_ITEM_ID,HELPER_ITEM_ID})
	    );

	/// <summary>
	/// Priced at 0 coins; it is given once by SoomlaInit on first launch and only its balance is
	/// read.
	/// </summary>
	public static VirtualGood FIRST_PLAY =  new LifetimeVG(
		"First time playing",                                       // name
		"First time playing",                               // description
		"first_play",                                           // item id
	    new PurchaseWithVirtualItem(GuarimbaStoreAssets.COIN_CURRENCY.ItemId, 0)        // the way this virtual good is purchased
		);

	/** IStoreAssets Implementation **/
	public int GetVersion ()
	{
		// Soomla uses this version to decide whether stored catalog data needs refreshing, so it
		// should change when the catalog does.
		return 0;
	}

	public VirtualCurrency[] GetCurrencies ()
	{
		return new VirtualCurrency[] { LETTUCE_CURRENCY, COIN_CURRENCY };
	}

	public VirtualGood[] GetGoods ()
	{
		// Every good given or read through StoreInventory must be listed here.
		return new VirtualGood[] {NO_ADS_LTVG, FIRST_PLAY};
	}
	
	public VirtualCurrencyPack[] GetCurrencyPacks () {
		return new VirtualCurrencyPack[]{LETTUCE_PACK_100,LETTUCE_PACK_250,LETTUCE_PACK_700,LETTUCE_PACK_1600,LETTUCE_PACK_4200};
	}
	
	public VirtualCategory[] GetCategories(){
		return new VirtualCategory[]{GENERAL_CATEGORY};
	}
}
