/*
 * Shows a random sprite from the resistance logic's caretablas when the GameLogic object has a
 * GamelogicResistance component; otherwise it takes the sprite from GetSomeFuckingBoss on the
 * LastWave object's TableBossLevel.
 */
using UnityEngine;

public class FuckingBossGetter : MonoBehaviour {

	public SpriteRenderer sRenderer;

	void Start () {

		GamelogicResistance glR = GameObject.Find ("GameLogic").GetComponent<GamelogicResistance> ();

		if (glR != null) { //resistance mode

			Sprite[] s = glR.caretablas;

			sRenderer.sprite = s[Random.Range(0, s.Length)];
		} else {
			
			sRenderer.sprite = GameObject.Find ("LastWave").GetComponent<TableBossLevel> ().GetSomeFuckingBoss ();
		}
	}

}
