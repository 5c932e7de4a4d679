using UnityEngine;

public class CurrencyUtils {

	//Exponential Monetization Model
	public static int MoneyToGems(int money)
	{
		float a = 0.1f;
		float b = 0.85f;
		// round((0.1 * money)^0.85): a shortfall of 1100 coins gives 110^0.85, about 54 lettuces.
		return Mathf.RoundToInt (Mathf.Pow (a * money, b));
	}
	
	public static int ScoreToMoney(int score)
	{
		float a = 1.05f;
		float b = 3.5f;
		return (int)Mathf.Pow (score / b, a);
	}

	public static int ScoreToGems(int score)
	{		
		float a = 0.01f;
		float b = 1.5f;
		
		float money = ScoreToMoney (score);
		return Mathf.RoundToInt (Mathf.Pow (a * money, b));
	}

	/// <summary>
	/// Buys a store item: in lettuces when it has a lettuce price, else in coins. When the balance
	/// covers the price, the item is granted, the price taken and the game saved; otherwise
	/// nothing happens and false is returned.
	/// </summary>
	public static bool Buy(int money, int gems, System.Action grant)
	{
		bool lettuces = gems > 0;
		if (Soomla.Store.StoreInventory.GetItemBalance (lettuces ? "currency_lettuce" : "currency_coin") < (lettuces ? gems : money))
			return false;
		grant ();
		if (lettuces)
			GameControl.control.BuyWithLettuces (gems);
		else
			GameControl.control.BuyWithCoins (money);
		GameControl.control.Save ();
		return true;
	}
}
