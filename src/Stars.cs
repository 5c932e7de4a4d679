/*
 * Computes the end-of-level score, star count and rewards, grants them, and counts the score and
 * coins up on screen. Awake needs a GameLogic component on the GameLogic object; without it the
 * cleanup script is enabled and this component removes itself. Start pays out, Update animates the
 * text, and StarsAwarded starts the star animation.
 */
using UnityEngine;

public class Stars : MonoBehaviour {

	private float timer = 0.0001f; // Timer para la animacion lerp de los valores
	public TextMesh scoreMesh, coinsMesh, lettucesMesh;
	public Animator anim;
	private int lerpScore; //valor score usado en la animacion
	private int lerpCoins; //valor monedas usado en la animacion

	private int score;
	private int coinsEarned;
	private int lettucesEarned;
	private GameLogic gamelogic;
	private float resources_timer = 2f;// cantidad de segundos de la animacion lerp de las monedas y los puntos
	public StarsCleanScene cleanSceneScr;
	private int stars;
	private LevelScore LEVEL_SCORE;
	private float speed = 2.0f; // velocidad de la animacion lerp
	private float TIEMPO_PROMEDIO_VIDA_ESTATICO = 15f;

	void Awake()
	{
		gamelogic = GameObject.Find ("GameLogic").GetComponent<GameLogic> ();
		if (gamelogic == null) {
			cleanSceneScr.enabled = true;
			Destroy (this);
		} else {
			LEVEL_SCORE = LevelScores.getLevelScore(GameControl.control.getCurrentLevel());
			score = CalculateScore ();
			// Thresholds 1000, 2000, 3000 and a score of 2500 give 2 stars.
			stars = (score < LEVEL_SCORE.getStar1Score() ? 0 : 
				     (score < LEVEL_SCORE.getStar2Score() ? 1 :
				     (score < LEVEL_SCORE.getStar3Score() ? 2 : 3)));
		}
		
	}
	// Use this for initialization
	void Start () {
		lerpScore = 0;
		lerpCoins = 0;
		coinsEarned = getCoinsEarned ();
		GiveRewards ();
    }

	//LERP ANIMATION
	// Update is called once per frame
	void Update () {
		if (score < 5000) {
			// Below 5000 the step grows with timer, which rises from 0.0001 while the target is
			// not reached; once speed*timer hits 1, at timer 0.5, the score jumps to the total.
			// The int cast drops fractions.
			lerpScore = (int)Mathf.Lerp (lerpScore, score, speed * timer);

			if (score == lerpScore) {
				timer = Mathf.Clamp (timer - Time.deltaTime, 0f, 1f);
			} else {
				timer = Mathf.Clamp (timer + Time.deltaTime, 0f, 1f);
			}
		} else {
			// Large scores count faster near the end: with score 10000 at 60 fps the first frame
			// reaches about 166, and past 95% deltaTime/0.01 exceeds 1 and snaps to the total.
			if (lerpScore < score * 0.8) {
				lerpScore = (int)Mathf.Lerp(lerpScore , score, Time.deltaTime);
			} else if(lerpScore < score*0.9) {
				lerpScore = (int)Mathf.Lerp(lerpScore , score, Time.deltaTime/0.5f);
			} else if(lerpScore < score*0.95){
				lerpScore = (int)Mathf.Lerp(lerpScore , score, Time.deltaTime/0.1f);
			} else {
				lerpScore = (int)Mathf.Lerp(lerpScore , score, Time.deltaTime/0.01f);
			}
		}
		// resources_timer counts down from 2, so each frame takes a growing share of the remaining
		// coins.
		lerpCoins = (int)Mathf.Lerp (lerpCoins, coinsEarned, Time.deltaTime / resources_timer);
		resources_timer -= Time.deltaTime;

		coinsMesh.text = lerpCoins.ToString();
		scoreMesh.text = lerpScore.ToString();
	}

	private int CalculateScore()
	{
		float averageLifeTime = gamelogic.getEnemiesLifeTime()/gamelogic.getTotalEnemies();
		// A shorter average enemy life gives a higher score: base 1000 with an average of 10 gives
		// 1500, with 30 gives 500.
		return (int)(LEVEL_SCORE.getScoreBase()*TIEMPO_PROMEDIO_VIDA_ESTATICO/averageLifeTime);
	}

	public int getScore(){
		return score; 
	}
	private int getCoinsEarned() {
		// The float cast keeps the fraction: score 1500, star3 3000 and moneyBase 200 give 100,
		// plus the enemies' coin reward.
		return (int)((float)score / LEVEL_SCORE.getStar3Score () * LEVEL_SCORE.getMoneyBase ()) + gamelogic.getEnemiesCoinsReward();
	}
	private void GiveRewards () {
		GameControl.control.levels[GameControl.control.getCurrentLevel()].UpdateLevelData(
				score,
				LEVEL_SCORE.getStar1Score(),
				LEVEL_SCORE.getStar2Score(),
				LEVEL_SCORE.getStar3Score(),
				Time.timeSinceLevelLoad - gamelogic.init_time);
		// lettucesEarned is filled here, so this must come before the lettuce GiveItem.
		GiveLettucesReward ();
		Soomla.Store.StoreInventory.GiveItem ("currency_coin",coinsEarned);
		Soomla.Store.StoreInventory.GiveItem ("currency_lettuce",lettucesEarned);
		GameControl.control.Save ();
	}
	private void GiveLettucesReward () {
		if (GameControl.control.levels [GameControl.control.getCurrentLevel()].RewardStar1()) {
			lettucesEarned += LEVEL_SCORE.getLettuce1Reward();
		}
		if (GameControl.control.levels [GameControl.control.getCurrentLevel()].RewardStar2()) {
			lettucesEarned += LEVEL_SCORE.getLettuce2Reward();
		}
		if (GameControl.control.levels [GameControl.control.getCurrentLevel()].RewardStar3()) {
			lettucesEarned += LEVEL_SCORE.getLettuce3Reward();
		}
		lettucesMesh.text = lettucesEarned.ToString();
	}
	public void StarsAwarded() {
		anim.enabled = true;
		anim.SetInteger ("stars",stars);
	}
}
