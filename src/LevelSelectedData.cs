/*
 * Fills the level-info panel for GameControl's current level with the level name in the active
 * language, its score, and up to three star sprites.
 */
using UnityEngine;


public class LevelSelectedData : MonoBehaviour {
    public TextMesh name;
    public TextMesh levelScore;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    private Level data;

	public void SetData(){
		// All three stars are hidden first so that a previous call's stars don't stay visible.
		star1.GetComponent<SpriteRenderer>().enabled = star2.GetComponent<SpriteRenderer>().enabled = star3.GetComponent<SpriteRenderer>().enabled = false;
        data = GameControl.control.levels[GameControl.control.getCurrentLevel()];
        name.text = data.name[GameControl.control.language];
        // A score of zero or less is shown as "0".
        if(data.getScore() > 0){
            levelScore.text = data.getScore().ToString();
        }else{
            levelScore.text = "0";
        }
        // Each star requires the one before it and a completed level. For example, with thresholds
        // of 100, 200 and 300, a completed score of 250 shows two stars.
        if(data.isCompleted() && data.getScore() >= data.getOneStarScore()){
            star1.GetComponent<SpriteRenderer>().enabled = true;
            if(data.getScore() >= data.getTwoStarScore()){
                star2.GetComponent<SpriteRenderer>().enabled = true;
                if(data.getScore() >= data.getThreeStarScore()){
                    star3.GetComponent<SpriteRenderer>().enabled = true;
                }
            }
        }
	}
}
