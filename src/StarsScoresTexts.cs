/*
 * Shows the three star-score thresholds of the current level, refreshing them at Start and
 * whenever the object becomes visible.
 */
using UnityEngine;

public class StarsScoresTexts : MonoBehaviour {
	public TextMesh star1,star2,star3;

	// Use this for initialization
	void Start () {
		setScores ();
	}

	void OnBecameVisible(){
		setScores ();
	}

	private void setScores(){
		int level = GameControl.control.getCurrentLevel();
		// A level of -1, or one past the end of the levels array, leaves the texts unchanged.
		if(level > -1 && level < GameControl.control.levels.Length){
			LevelScore actualLevelScore = LevelScores.getLevelScore(level);
			star1.text = ""+actualLevelScore.getStar1Score();
			star2.text = ""+actualLevelScore.getStar2Score();
			star3.text = ""+actualLevelScore.getStar3Score();
		}
	}
}
