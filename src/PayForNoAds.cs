/*
 * On a tap, checked with a tighter 0.4 world-unit threshold per axis, starts a Soomla purchase of
 * "no_ads".
 */
using UnityEngine;

public class PayForNoAds : MonoBehaviour {

	private Vector2 pos;

	void OnMouseDown () {
		pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	void OnMouseUp () {
		if(Mathf.Abs(pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 0.4f){
			if(Mathf.Abs(pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 0.4f){
				Soomla.Store.StoreInventory.BuyItem("no_ads");
			}
		}
	}
}
