/*
 * Each time the object becomes visible, shows earned over total lettuces for the current level,
 * e.g. "3/5", with the total from LevelScores and the earned count from GameControl.
 */
using UnityEngine;

public class LevelLettucesEarned : MonoBehaviour {

	public TextMesh lettucesEarnedTxt;

	void OnBecameVisible () {
		int totalLettuces = LevelScores.getLevelScore ( GameControl.control.getCurrentLevel () ).GetTotalLettucesToEarn ();
		int earnedLettuces = GameControl.control.levels [GameControl.control.getCurrentLevel ()].getLettucesEarned ();
		lettucesEarnedTxt.text = string.Format ("{0}/{1}", earnedLettuces,totalLettuces);
	}
}
