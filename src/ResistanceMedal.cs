/*
 * Chooses a medal sprite for a record, taken from the scene's GameLogic object or, when there is
 * none, from the saved best record.
 */
using UnityEngine;

public class ResistanceMedal : MonoBehaviour {
	public SpriteRenderer renderer;
	public Sprite[] medals;
	public Sprite best_of_best;
	private GamelogicResistance gamelogic;
	
	// Use this for initialization
	void Start () {
		gamelogic = GameObject.Find ("GameLogic") ? GameObject.Find ("GameLogic").GetComponent<GamelogicResistance> () : null;
		float record;
		if (gamelogic == null) {
			record = GameControl.control.achievements.getBestRecord ();
		} else {
			record = gamelogic.getRecord ();
		}
		// Thresholds are exclusive upper bounds: 0 gives medals[0], 300 gives medals[4] and 20000
		// or more gives best_of_best, so medals needs 13 entries.
		renderer.sprite = record == 0 ? medals [0] : (record < 50 ? medals [1] : (record < 100 ? medals [2] :
			(record < 250 ? medals [3] : (record < 500 ? medals [4] : (record < 750 ? medals [5] :
				(record < 1250 ? medals [6] : (record < 2000 ? medals [7] : (record < 3000 ? medals [8] :
					(record < 4500 ? medals [9] : (record < 7500 ? medals[10] : (record < 12500 ? medals[11] :
						(record < 20000 ? medals[12] : best_of_best))))))))))));
	}
}
