/*
 * One slot of the seven-slot object array. It holds the slot's fixed price, colours the price red
 * when unaffordable, and refreshes on every currency balance change until destroyed. A tap on an
 * owned slot selects the lowest owned empty slot before it in the active store, or this slot if
 * there is none. A tap on an unowned slot plays the animator with "owned" false.
 */
using Soomla.Store;
using System;
using UnityEngine;

public class SelectObjectArrayIndex : MonoBehaviour {
	public ActiveStore activeStore;
	public int store;
	public ArraySelected ArrayObject;
	public int index;
	private bool owned;
	private int money,gems;
	public GameObject priceHolder;
	public TextMesh priceText;
	private Color price_color;

	void Start(){
		setPrices ();
		price_color = priceText.color;
		// The saved state overrides the owned flag that setPrices gives slots 0 and 1.
		owned = GameControl.control.objectsGuarimba[index].isOwned();
		// Each slot has at most one non-zero price, so the larger one is shown; slots 0 and 1 show
		// 0.
		if(gems > money)
			priceText.text = gems.ToString();
		else
			priceText.text = money.ToString();

		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
		update ();
	}

	public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded){
		update();
	}

	private void update() {
		priceHolder.SetActive (!owned);
		int lettuce_balance = StoreInventory.GetItemBalance ("currency_lettuce");
		int coin_balance = StoreInventory.GetItemBalance ("currency_coin");
		
		// Red when the balance of the item's own price currency is below its price, else its own
		// colour.
		priceText.color = price_color;
		// A larger gems value means a lettuce price and a larger money value means a coin price.
		// When both are zero, neither test holds and free slots keep their normal colour.
		if((gems > money && lettuce_balance < gems) || (money > gems && coin_balance < money)) {
			priceText.color = Color.red;
		}
	}

	void OnMouseUp(){
		bool change = true;
		if (owned) {
			for(int i = 0; i<index; i++){
				if(GameControl.control.objectsGuarimba[i].getIndexObjectEquipped() == -1 && GameControl.control.objectsGuarimba[i].isOwned()){
					change = false;
					ArrayObject.index = i;
					activeStore.SetSelectedFrame(store, i);
					// Looks up the scene object named "Object"+(i+1), e.g. Object3 for slot 2.
					Animator a = GameObject.Find("Object"+(i+1)).GetComponent<Animator>();
					a.SetBool("owned",true);
					a.enabled = true;
					// Setting i to index ends the loop at the first match, and change being false
					// skips selecting this slot below.
					i = index;
				}
			}
		} else {
			gameObject.GetComponent<Animator>().SetBool("owned",false);
			gameObject.GetComponent<Animator>().enabled = true;
		}

		if (change && owned) {
			ArrayObject.index = index;
			activeStore.SetSelectedFrame(store, index);
		}

	}

	public void DisableAnimator(){
		gameObject.GetComponent<Animator>().enabled = false;
	}

	void OnDestroy(){
		// Unsubscribing stops the static event from calling into a destroyed slot.
		StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
	}
	
	public int getMoney(){
		return this.money;
	}
	
	public int getGems(){
		return this.gems;
	}
	
	public void setOwned(bool value){
		this.owned =value;
	}
	
	public bool isOwned(){
		return this.owned;
	}
	
	/// <summary>
	/// An index outside 0 to 6 leaves both prices at 0 and owned unchanged.
	/// </summary>
	private void setPrices(){
		switch (index)
		{
		case 0: 
			money = 0;
			gems = 0;
			owned = true;
			break;
		case 1:
			money = 0;
			gems = 0;
			owned = true;
			break;
		case 2:
			money = 1500;
			gems = 0;
			break;
		case 3:
			money = 4000;
			gems = 0;
			break;
		case 4:
			money = 10000;
			gems = 0;
			break;
		case 5:
			money = 0;
			gems = 300;
			break;
		case 6:
			money = 0;
			gems = 600;
			break;
		}
	}
}
