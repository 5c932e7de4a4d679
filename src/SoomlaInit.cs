/*
 * Subscribes to store events, then initialises the Soomla store with the game's assets, optionally
 * starting Grow Highway first. When the store initialises, a first-time player, detected by a zero
 * first_play balance, gets that marker plus 100 lettuces and 500 coins, and the initialised flag
 * is set.
 */
using UnityEngine;
using Grow.Highway;
using Soomla;
using Soomla.Store;

public class SoomlaInit : MonoBehaviour {
	public bool init_highway = false;

	void onSoomlaStoreInitialized() {
		if (StoreInventory.GetItemBalance ("first_play") == 0) {
			StoreInventory.GiveItem("first_play", 1);
			StoreInventory.GiveItem("currency_lettuce",100);
			StoreInventory.GiveItem("currency_coin",500);
		}
		storeAssetsInitialized = true;
	}
	
	private void onItemPurchased(PurchasableVirtualItem pvi, string payload) {
		if(pvi.ItemId == GuarimbaStoreAssets.LETTUCE_PACK_700.ItemId
		   || pvi.ItemId == GuarimbaStoreAssets.LETTUCE_PACK_1600.ItemId
		   || pvi.ItemId == GuarimbaStoreAssets.LETTUCE_PACK_4200.ItemId
		   ) {
			// Buying the 700, 1600 or 4200 lettuce pack also grants the no-ads item.
			StoreInventory.GiveItem(GuarimbaStoreAssets.NO_ADS_LIFETIME_PRODUCT_ID, 1);
		}
	}
	
	private bool storeAssetsInitialized;
	
	// Use this for initialization
	void Start () {
		// Handlers are attached before Initialize so they are in place when it raises its events.
		StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreInitialized;
		
		StoreEvents.OnItemPurchased += onItemPurchased;
		if (init_highway) {
			GrowHighway.Initialize();

		}
		// After GrowHighway.init(), you can initialize SOOMLA Highway
		// SoomlaStore.Initialize() is for Soomla Store
		
		SoomlaStore.Initialize(new GuarimbaStoreAssets());
	}
	
	/// <summary>
	/// Returns false until onSoomlaStoreInitialized has run.
	/// </summary>
	public bool isStoreAssetsInitialized()
	{
		return storeAssetsInitialized;
	}
}
