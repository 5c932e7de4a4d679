/*
 * Shows the price of the guarimbero slot at index and selects a slot when tapped. setPrices fixes
 * a cost per index, the larger of money or gems is shown, and a store currency-balance event
 * recolours the price until OnDestroy unsubscribes.
 */
using UnityEngine;
using Soomla.Store;

public class SelectIndex : MonoBehaviour 
{
	public ActiveStore activeStore;
	public int store;
	public ArraySelected ArrayObject;
	public int index;
	bool owned;

	private int money, gems;
    public GameObject priceHolder;
    public TextMesh priceText;
	private Color priceColor;

	// Use this for initialization
	void Start () {
		setPrices ();
		priceColor = priceText.color;
		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
		// This replaces the owned value setPrices gave slots 0 and 1 with the stored one.
		owned = GameControl.control.guarimberos[index].isOwned();
		if (gems> money) { 
			priceText.text = gems.ToString();
		} else {
			priceText.text = money.ToString();
		}
		update();
	}

	public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded){
		update ();
    }
	
	void update(){
		priceHolder.SetActive(!owned);
		int lettuceBalance = StoreInventory.GetItemBalance("currency_lettuce");
		int coinBalance = StoreInventory.GetItemBalance("currency_coin");
		// Red means the balance of the pricing currency cannot cover the cost; otherwise the price
		// keeps its own colour.
		priceText.color = priceColor;
		// Only the larger price is checked: gems 500 with a lettuce balance of 300 turns red,
		// while both prices at 0 never do.
		if ((gems > money && lettuceBalance < gems) ||
			(money > gems && coinBalance < money)) {
			priceText.color = Color.red;
		}
	}

	void OnMouseUp() 
	{
		bool select = true;
		if (owned) {
			// An owned slot hands the selection to the lowest earlier slot that is owned and not
			// working, found by the name Guarimbero plus i+1 (slot 0 is Guarimbero1); i = index
			// ends the scan.
			for (int i = 0; i < index; i++) {
					if (!GameControl.control.guarimberos [i].IsWorking() && GameControl.control.guarimberos [i].isOwned()) {
						select = false;
						ArrayObject.index = i;
						activeStore.SetSelectedFrame (store, i);
					Animator anim = GameObject.Find("Guarimbero"+(i+1)).GetComponent<Animator>();
					anim.SetBool("owned",true);
					anim.enabled = true;
					i = index;
					} 
				

			}
		} else {
            gameObject.GetComponent<Animator>().SetBool("owned", false);
            gameObject.GetComponent<Animator>().enabled = true;
        }
		// Selects itself only when no earlier slot took the selection.
		if (select && owned) {
		ArrayObject.index = index;
		activeStore.SetSelectedFrame(store,index);
		}
	}

	public void DisableAnimator(){
        gameObject.GetComponent<Animator>().enabled = false;
	}

	void OnDestroy(){
		StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
	}

    public int getMoney()
    {
        return money;
    }
    public int getGems()
    {
        return gems;
    }
   public void setOwned(bool value){
       owned = value;
   }
    public bool isOwned()
    {
        return owned;
    }
	/// <summary>
	/// Slots 2 to 4 cost money, 5 and 6 cost gems; any other index keeps both at 0.
	/// </summary>
	private void setPrices(){
		switch (index) {
		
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
			money = 2500;
			gems = 0;
			break;

		case 3: 
			money = 7500;
			gems = 0;
			break;

		case 4: 
			money = 15000;
			gems = 0;
			break;

		case 5: 
			money = 0;
			gems = 500;
			break;
			
		case 6: 
			money = 0;
			gems = 2000;
			break;
		}
	}
}
