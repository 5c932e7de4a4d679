/**
 *  Guarimbero data on store
 */
using UnityEngine;
using Soomla.Store;

public class GuarimberoStoreData : MonoBehaviour
{
	public int index;

	private string name;
	private int food;
	private float cooldown;
	private int money;
	private int gems;
	private bool owned;

	public Material fullcolor;
	public SpriteRenderer sprite;
	public GameObject priceHolder;
	public TextMesh priceText;
	private Color priceColor;

	void Start()
	{
		// Sets the price fields before update() reads them. Ownership from the switch is then
		// replaced by the value held in GameControl.
		setGuarimberoData();
		priceColor = priceText.color;
		// Register for event of currency change
		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;

		owned = GameControl.control.guarimberoStore [index].isOwned ();
		if (owned)
		{
			sprite.material = fullcolor;
		}
		update();
	}

	/**
	 * Callback that informs us that the amount of a currency has changed (from a single purchase 
	 * or a result of an initialization from the store)
	 */
	public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded){
		update ();
	}

	/**
	 * This method updates the price and its respective sprite when is asked
	 */
	void update(){
		// The price is hidden once the character is owned.
		priceHolder.SetActive (!owned);
		// An affordable price keeps its own colour.
		priceText.color = priceColor;
		// The larger field picks the currency, since every entry has a zero in the other field.
		// For example, piro shows 1400 checked against "currency_lettuce", and free entries show 0
		// coins.
		if (gems > money) {
			priceText.text = gems.ToString ();
			if (gems > StoreInventory.GetItemBalance ("currency_lettuce")) {
				priceText.color = Color.red;
			}
		} else {
			priceText.text = money.ToString ();
			if (money > StoreInventory.GetItemBalance ("currency_coin")) {
				priceText.color = Color.red;
			}
		}

	}

	/**
	 * Changes the sprite material from the half-transparent color to the full-opaque color.
	 */
	public void SetFullcolorMaterial(){
		sprite.material = fullcolor;
	}

	/**
	 * Unregister from the event once this object is destroyed.
	 */
	void OnDestroy()
	{
		// Removing the handler keeps the static event from calling a destroyed object.
		StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
	}

	public bool isOwned()
	{
		return owned;
	}

	public void setOwned(bool value)
	{
		owned = value;
	}

	public string getName()
	{
		return name;
	}

	public int getFoodToEat()
	{
		return food;
	}

	public float getCooldown()
	{
		return cooldown;
	}

	public int getMoney()
	{
		return money;
	}

	public int getGems()
	{
		return gems;
	}

	/**
	 * Establish the properties of a guarimbero
	 */
	private void setGuarimberoData()
	{
		// An index outside 0–6 leaves name null and both prices 0.
		switch (index)
		{
		case 0: //cacerola
			name = "cacerola";
			food = 70;
			cooldown = 5;
			money = 0;
			gems = 0;
			// Indices 0 and 1 cost nothing and start owned.
			owned = true;
			break;
		case 1: //punnorocas
			name = "punnorocas";
			food = 100;
			cooldown = 10;
			money = 0;
			gems = 0;
			owned = true;
			break;
		case 2: //resortero
			name = "resortero";
			food = 150;
			cooldown = 12;
			money = 3000;
			gems = 0;
			break;
		case 3: //koctel
			name = "koctel";
			food = 200;
			cooldown = 14;
			money = 10000;
			gems = 0;
			break;
		case 4: //mole
			name = "mole";
			food = 450;
			cooldown = 20;
			money = 25000;
			gems = 0;
			break;
		case 5: //piro
			name = "piro";
			food = 650;
			cooldown = 25;
			money = 0;
			gems = 1400;
			break;
		case 6: //indignaito
			name = "indignaito";
			food = 600;
			cooldown = 25;
			money = 0;
			gems = 5500;
			break;
		}
	}
}
