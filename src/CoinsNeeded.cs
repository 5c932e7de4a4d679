/*
 * Shows how many coins a purchase still lacks and the lettuce equivalent of that shortfall. Open
 * spawns the popup and SetVariables stores the price and type, which must happen before Start
 * builds the texts from them. ProcessBuy grants the item picked by type through one of the four
 * referenced buyer scripts. It then charges the lettuce equivalent plus the coins the player
 * holds, and destroys the popup.
 */
using UnityEngine;
using Soomla.Store;

public class CoinsNeeded : MonoBehaviour {
	
	public TextMesh coinsText, lettucesText;
	private int coins;
	private int type;
	//Array gurimberos
	public BuyGuarimberoArray bgascr;
	public BuyObjectArray boascr;
	public BuyGuarimbero bgscr;
	public BuyObject boscr;

	// Use this for initialization
	void Start () {
		// Language 1 gives Spanish text, while 0 and any other value give English.
		int lang = GameControl.control.language;
		switch (lang)
		{
		case 0:
			this.coinsText.text = "You need "+CoinsNeededCalc()+" coins";
			break;
		case 1: 
			this.coinsText.text = "Te faltan "+CoinsNeededCalc()+" monedas";
			break;
		default:
			this.coinsText.text = "You need "+CoinsNeededCalc()+" coins";
			break;
		}
		this.lettucesText.text = ""+LettucesEquivalent();
	}


	/// <summary>
	/// Opens the popup in front of the camera for a coin price and a purchase type, set up before
	/// its Start.
	/// </summary>
	public static CoinsNeeded Open(GameObject prefab, int c, int t){
		Vector3 pos = Camera.main.transform.position;
		pos.z = -9;
		CoinsNeeded popup = ((GameObject)Instantiate(prefab, pos, Quaternion.identity)).GetComponent<CoinsNeeded>();
		popup.SetVariables(c, t);
		return popup;
	}

	public void SetVariables(int c, int t){
		this.coins = c;
		this.type = t;
	}
	
	public void DestroyMenu(){
		Destroy(this.gameObject);
	}

	private int CoinsNeededCalc(){
		// Shortfall, e.g. price 1500 with 1000 coins gives 500; it goes negative when the balance
		// exceeds the price.
		return this.coins - StoreInventory.GetItemBalance("currency_coin");
	}
	
	/*
	 * calcula el equivalente en lechugas
	 */
	public int LettucesEquivalent(){
		//cambio exponencial
		return CurrencyUtils.MoneyToGems(CoinsNeededCalc());
	}
	
	public void ProcessBuy(){
		switch (this.type)
		{
		case 1:
			this.BuyGuarimberoArray();
			break;
		case 2:
			this.BuyObjectArray();
			break;
		case 3:
			this.BuyGuarimbero();
			break;
		case 4:
			this.BuyObject();
			break;
		default:
			break;
		}
		// Coins charged are price minus shortfall, which is the current coin balance. E.g. price
		// 1500 and balance 1000 charge MoneyToGems(500) = round(50^0.85) = 28 lettuces and 1000
		// coins.
		GameControl.control.BuyWithLettuces(LettucesEquivalent());
		GameControl.control.BuyWithCoins(this.coins - CoinsNeededCalc());
		this.DestroyMenu();
	}
	
	private void BuyGuarimberoArray(){
		// Ownership is set both in the game state and on the scene's buyer data before saving.
		GameControl.control.guarimberos[this.bgascr.data.index].setOwned(true);
		this.bgascr.data.setOwned(true);
		GameControl.control.Save ();
	}
	
	private void BuyObjectArray(){
		GameControl.control.objectsGuarimba[this.boascr.data.index].setOwned(true);
		this.boascr.data.setOwned(true);
		GameControl.control.Save ();
	}
	
	private void BuyGuarimbero(){
		GameControl.control.guarimberoStore[this.bgscr.data.index].setOwned(true);
		this.bgscr.data.setOwned(true);
		// Only the store guarimbero purchase also switches to its full-colour material.
		this.bgscr.data.SetFullcolorMaterial ();
		GameControl.control.Save ();
	}
	
	private void BuyObject(){
		// Store objects add one to a quantity, indexed by store_index, instead of setting
		// ownership.
		GameControl.control.objectsOwned[this.boscr.data.store_index].addOneQuantity();
		GameControl.control.Save ();
	}
}
