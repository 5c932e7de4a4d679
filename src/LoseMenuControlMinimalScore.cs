/*
 * On start, shows the score from GamelogicCleanDaCity and credits coins equal to
 * CurrencyUtils.ScoreToMoney of that score divided by 40 in integer division; e.g. 1000 gives 25
 * and 39 gives 0. Without "GameLogic", 0 coins are shown and credited, then the game is saved.
 */
using UnityEngine;

public class LoseMenuControlMinimalScore : MonoBehaviour {

	public TextMesh scoreTxt;
	public TextMesh coinsEarnedTxt;
	private int coinsEarned = 0;
	private int moneyFactor = 40;

	void Start(){
		GameObject eGO = GameObject.Find ("GameLogic");
		if (eGO) {
			GamelogicCleanDaCity gl = eGO.GetComponent<GamelogicCleanDaCity>();
			if(gl){
				scoreTxt.text = gl.getScore().ToString();
				coinsEarned = CurrencyUtils.ScoreToMoney(gl.getScore()) / moneyFactor;
			}
		}
		coinsEarnedTxt.text = coinsEarned.ToString ();
		Soomla.Store.StoreInventory.GiveItem ("currency_coin", coinsEarned);
		GameControl.control.Save ();
	}

}
