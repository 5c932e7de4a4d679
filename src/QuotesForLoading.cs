/*
 * Runs a loading screen. Start picks a random quote from the language's text asset, wraps it into
 * up to three lines plus an overflow mesh, sizes it by length and colours the camera and text at
 * random. Update then types the localized loading word one letter at a time and, when it is done,
 * loads the scene chosen from GameControl's current level.
 */
using UnityEngine;

public class QuotesForLoading : MonoBehaviour {
	public TextMesh title, mesh1, mesh2, mesh3, mesh4, autor;
	/// <summary>
	/// GetLanguage replaces this for languages 0 and 1; any other language keeps the inspector
	/// value.
	/// </summary>
	public string loading;
	/// <summary>
	/// Index of the next character of loading that Update reveals.
	/// </summary>
	private int i = 0;
	private float timer = 0f;
	public TextAsset quotes_english;
	public TextAsset quotes_spanish;
	private TextAsset txtdoc;

	private void Start () {
		// SetLanguage has to run before the split below because it assigns txtdoc.
		SetLanguage ();
		Camera.main.backgroundColor = RandomColour ();
		title.color = RandomColour ();
		Color color_chosen = RandomColour ();
		mesh1.color = mesh2.color = mesh3.color = mesh4.color = color_chosen;
		GetLanguage ();		
		string[] stringpart;
		string[] lines;
		string stringpart1 = string.Empty, stringpart2 = string.Empty, stringpart3 = string.Empty;
		string stringpartN = string.Empty;
		bool goPart2 = false, goPart3 = false;
		int chars = 35, linePointer = 0;
		lines = txtdoc.text.Split ('\n');
		linePointer = Random.Range (0, lines.Length);
		// Each line is a quote, optionally followed by '|' and its author; a line without '|'
		// clears the author text.
		stringpart = lines [linePointer].Split ('|');
		if (stringpart.Length == 1) {
			autor.text = string.Empty;
		} else {
			autor.text = stringpart [1];
		}
		string[] words = stringpart [0].Split (' '); //Split string into words.
		// The length of the whole line, author included, picks the wrap width and font size: 172
		// characters gives 44 characters per line at size 22, while 120 or fewer keep 35 and the
		// inspector font sizes.
		int stringLength = lines [linePointer].Length;
		if (stringLength > 205) {
			chars = 52;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 20;
		} else if (stringLength > 200) {
			chars = 52;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 20;
		} else if (stringLength > 195) {
			chars = 48;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 21;
		} else if (stringLength > 190) {
			chars = 48;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 21;
		} else if (stringLength > 185) {
			chars = 48;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 21;
		} else if (stringLength > 180) {
			chars = 48;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 22;
		} else if (stringLength > 175) {
			chars = 44;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 22;
		} else if (stringLength > 170) {
			chars = 44;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 22;
		} else if (stringLength > 165) {
			chars = 44;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 23;
		} else if (stringLength > 160) {
			chars = 44;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 23;
		} else if (stringLength > 155) {
			chars = 40;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 23;
		} else if (stringLength > 150) {
			chars = 40;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 24;
		} else if (stringLength > 145) {
			chars = 40;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 24;
		} else if (stringLength > 140) {
			chars = 40;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 25;
		} else if (stringLength > 135) {
			chars = 36;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 25;
		} else if (stringLength > 130) {
			chars = 36;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 26;
		} else if (stringLength > 125) {
			chars = 36;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 26;
		} else if (stringLength > 120) {
			chars = 36;
			mesh1.fontSize = mesh4.fontSize = mesh3.fontSize = mesh2.fontSize = 26;
		}
		// Greedy wrap: a word joins a line only if the line length plus the word length plus one
		// stays below chars, so at 35 a 30-character line turns away a 4-letter word. Once a later
		// line has begun, earlier lines take no more words.
		for (int i = 0; i < words.Length; i++) {
			if (!goPart2 && stringpart1.Length + words [i].Length + 1 < chars) {
				if (string.IsNullOrEmpty (stringpart1)) {
					stringpart1 = words [i];
				} else {
					stringpart1 += " " + words [i];
				}
			} else if (!goPart3 && stringpart2.Length + words [i].Length + 1 < chars) {
				goPart2 = true;
				if (string.IsNullOrEmpty (stringpart2)) {
					stringpart2 = words [i];
				} else {
					stringpart2 += " " + words [i];
				}
			} else if (stringpart3.Length + words [i].Length + 1 < chars) {
				goPart3 = true;
				if (string.IsNullOrEmpty (stringpart3)) {
					stringpart3 = words [i];
				} else {
					stringpart3 += " " + words [i];
				}
			} else {
				// The first word that fits none of the three lines goes to the overflow string
				// along with every word after it, which also ends the outer loop.
				for (; i < words.Length; i++) {
					if (string.IsNullOrEmpty (stringpartN)) {
						stringpartN = words [i];
					} else {
						stringpartN += " " + words [i];
					}
				}
			}
		}
		Vector3 mesh1position = mesh1.transform.position;
		Vector3 mesh2position = mesh2.transform.position;
		Vector3 mesh3position = mesh3.transform.position;
		// A closing double mark goes on the last non-empty part, and one to three lines are
		// recentred vertically; when there is overflow, the inspector positions are kept.
		if (!string.IsNullOrEmpty(stringpartN)) {
			stringpartN += "''";
		} else if (!string.IsNullOrEmpty(stringpart3)) {
			stringpart3 += "''";
			mesh1position.y = 0.35f;
			mesh2position.y = 0f;
			mesh3position.y = -0.35f;
		} else if (!string.IsNullOrEmpty(stringpart2)) {
			stringpart2 += "''";
			mesh1position.y = 0.2f;
			mesh2position.y = -0.2f;
		} else {
			stringpart1 += "''";
			mesh1position.y = 0.05f;
		}
		mesh1.transform.position = mesh1position;
		mesh2.transform.position = mesh2position;
		mesh3.transform.position = mesh3position;
		mesh1.text = "''" + stringpart1; //Assign to mesh.
		mesh2.text = stringpart2;
		mesh3.text = stringpart3;
		mesh4.text = stringpartN;
	}

	/// <summary>
	/// Reveals one letter each time timer runs out, spacing them 5/loading.Length apart so the
	/// whole word takes about five seconds; LOADING gives about 0.71 per letter. After the last
	/// letter, LoadLevel is called.
	/// </summary>
	private void Update() {
		if (timer > 0f) {
			timer -= Time.deltaTime;
		} else if (i < loading.Length) {			
			title.text += loading.Substring (i++, 1);
			timer = 5f/loading.Length;
		} else {
			LoadLevel();
		}
	}

	private void GetLanguage(){
		switch (GameControl.control.language) {
		case 0:
			loading = "LOADING";
			break;
		case 1:
			loading = "CARGANDO";
			break;
		}
	}

	/// <summary>
	/// Each channel is uniform in 0 to 1, and alpha is 1.
	/// </summary>
	private Color RandomColour () {
		float r = Random.value;
		float g = Random.value;
		float b = Random.value;
		return new Color (r, g, b);
	}

	private void LoadLevel(){
		// Maps the current level number to a scene; any number not listed, such as 25 or a
		// negative value, loads the world map.
		switch (GameControl.control.getCurrentLevel ()) {
		case 0:
			Application.LoadLevel("tutorial");
			break;
		case 12:
			Application.LoadLevel("clean_da_city");
			break;
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 18:
			Application.LoadLevel("level_3waves");
			break;
		case 9:
		case 10:
		case 11:
		case 13:
		case 14:
		case 15:
		case 16:
			Application.LoadLevel("level_4waves");
			break;
		case 17:
		case 19:
		case 20:
		case 21:
		case 22:
		case 23:
		case 24:
			Application.LoadLevel("level_5waves");
			break;
		default:
			Application.LoadLevel ("worldmap");
			break;
		}
	}

	private void SetLanguage(){
		// Any language other than Spanish falls back to the English quotes.
		switch (GameControl.control.language) {
		case 0: //english
			txtdoc = quotes_english;
			break;
		case 1: //spanish
			txtdoc = quotes_spanish;
			break;
		default:
			txtdoc = quotes_english;
			break;
		}
	}
}
