/*
 * On start, takes the enemy coin reward from the "GameLogic" object if it exists, else 0, shows
 * it, credits that many "currency_coin" through the Soomla store inventory, and saves.
 */
using UnityEngine;

public class LoseMenuControl : MonoBehaviour {

	public TextMesh coinsEarnedTxt;
	private int coinsEarned = 0;
	
	void Start(){
		GameObject eGO = GameObject.Find ("GameLogic");
		if (eGO) {
			GameLogic gl = eGO.GetComponent<GameLogic>();
			if(gl){
				coinsEarned = gl.getEnemiesCoinsReward();
			}
		}
		coinsEarnedTxt.text = coinsEarned.ToString ();
		Soomla.Store.StoreInventory.GiveItem ("currency_coin", coinsEarned);
		GameControl.control.Save ();
	}

}
