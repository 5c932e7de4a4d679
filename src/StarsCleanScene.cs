/*
 * Shows the end-of-level results. Awake reads the score from the GameLogic object and maps it to
 * 0–3 stars using the level's thresholds. Start works out the coins, grants the coin and lettuce
 * rewards, saves, and displays the amounts. Update counts the displayed score up toward the real
 * one, and StarsAwarded passes the star count to the animator.
 */
using UnityEngine;

public class StarsCleanScene : MonoBehaviour {
	public TextMesh scoreMesh, coinsMesh, lettucesMesh;
	public Animator anim;
	private int lerpScore, lerpCoins;
	public int score, coinsEarned;
	private GamelogicCleanDaCity gamelogic;
	private float timer = 0.0001f;
	private float speed = 2f;
	private int stars;
	private LevelScore LEVEL_SCORE;
	
	void Awake () {
		gamelogic = GameObject.Find("GameLogic").GetComponent<GamelogicCleanDaCity>();
		if(gamelogic != null){
			LEVEL_SCORE = LevelScores.getLevelScore(GameControl.control.getCurrentLevel());
			score = gamelogic.getScore();
			// With thresholds of 100, 200 and 300, a score of 150 gives 1 star and 300 gives 3.
			if(score < LEVEL_SCORE.getStar1Score()){
				stars = 0;
			}
			else if(score < LEVEL_SCORE.getStar2Score())
				stars = 1;
			else if(score < LEVEL_SCORE.getStar3Score())
				stars = 2;
			else 
				stars = 3;
		}
		else
			Destroy(this);
	}
	
	// Use this for initialization
	void Start () {
		lerpScore = 0;
		lerpCoins = 0;
		coinsEarned = getCoinsEarned();
		// The balance is read before the rewards are granted, so the text shows only the lettuce
		// gained here.
		int lettucesCount = Soomla.Store.StoreInventory.GetItemBalance("currency_lettuce");
		GiveRewards();
		lettucesMesh.text = (Soomla.Store.StoreInventory.GetItemBalance("currency_lettuce")-lettucesCount).ToString();
		coinsMesh.text = coinsEarned.ToString();
	}

	void Update () {
		// Below 5000 the lerp factor speed*timer grows with elapsed time. Larger scores instead
		// use bands whose divisor shrinks as the counter nears the score. The last band,
		// deltaTime/0.01, exceeds 1 at normal frame rates, and Mathf.Lerp clamps it, so the
		// counter snaps to the score.
		if (score < 5000){
			lerpScore = (int)Mathf.Lerp (lerpScore, score, speed * timer);
			if (score == lerpScore) {
				timer = Mathf.Clamp (timer - Time.deltaTime, 0f, 1f);
			} else {
				timer = Mathf.Clamp (timer + Time.deltaTime, 0f, 1f);
			}
		} else if(lerpScore < score*0.8) {
			lerpScore = (int)Mathf.Lerp (lerpScore, score, Time.deltaTime);
		} else if(lerpScore < score*0.9) {
			lerpScore = (int)Mathf.Lerp (lerpScore, score, Time.deltaTime/0.50f);
		} else if(lerpScore < score*0.95) {
			lerpScore = (int)Mathf.Lerp (lerpScore, score, Time.deltaTime/0.10f);
		} else {
			lerpScore = (int)Mathf.Lerp (lerpScore, score, Time.deltaTime/0.01f);
		}

		scoreMesh.text = lerpScore.ToString();
	}

	private int getCoinsEarned(){
		// Coins scale linearly with score relative to the 3-star threshold: score 150, star3 300
		// and moneyBase 40 give 20 coins.
		return (int)(((float)score/LEVEL_SCORE.getStar3Score())*LEVEL_SCORE.getMoneyBase());
	}

	private void GiveRewards(){
		Soomla.Store.StoreInventory.GiveItem("currency_coin", coinsEarned);
		// Each RewardStar check is tested separately, so one call can grant several lettuce
		// rewards; Save runs after all grants.
		GameControl.control.levels[GameControl.control.getCurrentLevel()].UpdateLevelData(score, LEVEL_SCORE.getStar1Score(), LEVEL_SCORE.getStar2Score(), LEVEL_SCORE.getStar3Score(), Time.timeSinceLevelLoad-gamelogic.init_time);
		if(GameControl.control.levels[GameControl.control.getCurrentLevel()].RewardStar1()){
			Soomla.Store.StoreInventory.GiveItem("currency_lettuce", LEVEL_SCORE.getLettuce1Reward());
		}
		if(GameControl.control.levels[GameControl.control.getCurrentLevel()].RewardStar2()){
			Soomla.Store.StoreInventory.GiveItem("currency_lettuce", LEVEL_SCORE.getLettuce2Reward());
		}
		if(GameControl.control.levels[GameControl.control.getCurrentLevel()].RewardStar3()){
			Soomla.Store.StoreInventory.GiveItem("currency_lettuce", LEVEL_SCORE.getLettuce3Reward());
		}
		GameControl.control.Save();
	}

	public void StarsAwarded(){
		anim.enabled = true;
		anim.SetInteger("stars", stars);
	}
}
