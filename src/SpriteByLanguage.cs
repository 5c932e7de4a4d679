/*
 * Shows the English or Spanish logo for the game's language, or for the system language when
 * GameControl.control is not set yet; every other language gets English.
 */
using UnityEngine;

public class SpriteByLanguage : MonoBehaviour {
	public Sprite logo_english, logo_spanish;
	public SpriteRenderer renderer;

	void Awake () {
		int language = 0;
		if (GameControl.control != null) {
			language = GameControl.control.language;
		} else {
			language = GetLanguage ();
		}
		switch (language) {
		case 0: //english
			renderer.sprite = logo_english;
			break;
		case 1: //spanish
			renderer.sprite = logo_spanish;
			break;
		default:
			renderer.sprite = logo_english;
			break;
		}
	}

	/// <summary>
	/// Maps the system language name to the same 0/1 codes.
	/// </summary>
	public static int GetLanguage(){
		switch (Application.systemLanguage.ToString ()) {
		case "English":
			return 0;
		case "Spanish":
			return 1;
		default:
			return 0;
		}
	}
}
