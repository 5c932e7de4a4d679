/*
 * Completes the purchase pending in the CoinsNeeded popup when the lettuce balance covers its
 * lettuce equivalent. Otherwise it closes the popup animation and spawns nextMenu at the camera's
 * x and y.
 */
using UnityEngine;

public class BuyWithLettuces : MonoBehaviour {

	public Animator anim;
	public GameObject nextMenu;
	Vector2 pos;
	public CoinsNeeded cscr;

	void OnMouseDown(){
		pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	void OnMouseUp() {
		// A release within 0.1 world units of the press on both axes counts as a tap, so a drag
		// does nothing.
		if((Mathf.Abs (pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 0.1f)){
			if(Mathf.Abs (pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 0.1f){
				if(Soomla.Store.StoreInventory.GetItemBalance("currency_lettuce") >= cscr.LettucesEquivalent()){
					cscr.ProcessBuy();
				}else{
					anim.SetBool("close",true);
					Vector3 aux = Camera.main.transform.position;
					aux.z = anim.transform.position.z;
					Instantiate(nextMenu, aux, Quaternion.identity);
				}
			}
		}
	}
}
