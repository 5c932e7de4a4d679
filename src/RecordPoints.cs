/*
 * Shows the end-of-run results and pays them out. Start reads the record from the GameLogic object
 * and grants coins equal to the score, plus lettuces converted by CurrencyUtils.ScoreToGems,
 * through the store inventory. It shows both with the last wave, then saves GameControl.
 */
using UnityEngine;
using Soomla.Store;

public class RecordPoints : MonoBehaviour {
	public TextMesh pointsTxt, coinsTxt, lettucesTxt, lastWaveTxt;
	private bool coins_done = false, lettuces_done = false;

	void Start(){
		GamelogicResistance glResistance = GameObject.Find ("GameLogic").GetComponent<GamelogicResistance> ();
		int score = glResistance.getRecord ();
		pointsTxt.text = score.ToString ();
		coinsTxt.text = GetCoinsEarned (score).ToString();
		lettucesTxt.text = GetLettucesEarned (score).ToString();
		lastWaveTxt.text = glResistance.getWaveLevel ().ToString ();
		GameControl.control.Save();
	}

	private int GetCoinsEarned(int score){
		int coins_given  = score;
		// The flag limits each grant to once per component instance.
		if(!coins_done){
			StoreInventory.GiveItem ("currency_coin", coins_given);
			coins_done = true;
		}
		return coins_given;
	}

	private int GetLettucesEarned(int score){
		int lettuces_given  = CurrencyUtils.ScoreToGems (score);
		if(!lettuces_done){
			StoreInventory.GiveItem ("currency_lettuce", lettuces_given);
			lettuces_done = true;
		}
		return lettuces_given;
	}

}
