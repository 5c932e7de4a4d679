using UnityEngine;

public class NoAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Hides the ad element only when the balance of the no_ads item is exactly 1.
		if (Soomla.Store.StoreInventory.GetItemBalance ("no_ads") == 1) {
			Destroy (gameObject);
		}
	}
}
