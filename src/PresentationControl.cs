/*
 * Drives the intro presentation: after 0.5 s it enables its own Animator. Each public method
 * switches on one scene element's Animator or text effect, so they run in whatever order the
 * caller uses. Clicking opens at most one stop menu at a time, and LoadNextScene routes to
 * achievements for level -3, otherwise marking the presentation seen, saving and loading the world
 * map.
 */
using UnityEngine;
using System.Collections;

public class PresentationControl : MonoBehaviour {

	public GameObject caretablas;
	public AudioSource caretablasAudioFX;
	public Animator shelves;
	public Animator pharmacy;
	public Animator inflation;
	public Animator automobileAndParts;
	public Animator shopping;
	public Animator light;
	public Animator parkingSub;
	public Animator expropiation;
	public Animator pacificProtest;
	public Animator supermarketQueue;
	public Animator insecurity;
	public Animator happiness;
	public Animator toiletes;
	public Animator corruption;
	public Animator hoarding;
	public Animator invasion;
	public Animator voting;
	public Animator leader;
	public TextMesh expedientNumber;
	public Animator historyText;

	GameObject menu;
	public GameObject stopMenu;

	
	/// <summary>
	/// Incremented before display, so the first curse shows 2, the next 3.
	/// </summary>
	private int expNumber = 1;

	// Use this for initialization
	void Start () {
		StartCoroutine (StartAnimation());
	}

	IEnumerator StartAnimation () {
		yield return new WaitForSeconds(0.5f);
		GetComponent<Animator> ().enabled = true;
	}

	public void CaretablasCurseAnim () {
		expNumber++;
		// Shows the caretablas object, plays its effect sound and updates the displayed expedient
		// number.
		caretablas.SetActive (true);
		caretablasAudioFX.Play();
		expedientNumber.text = expNumber.ToString();
	}

	public void ShelvesAnim () {
		shelves.enabled = true;
	}

	public void PharmacyAnim () {
		pharmacy.enabled = true;
	}

	public void InflationAnim () {
		inflation.enabled = true;
	}

	public void AutomobileAndPartsAnim () {
		automobileAndParts.enabled = true;
	}

	public void ShoppingAnim () {
		shopping.enabled = true;
	}

	public void LightAnim () {
		light.enabled = true;
	}

	public void ParkingSubAnim () {
		parkingSub.enabled = true;
	}

	public void ExpropiationAnim () {
		expropiation.enabled = true;
	}

	public void PacificProtestAnim () {
		pacificProtest.enabled = true;
	}

	public void SupermarketQueue () {
		supermarketQueue.enabled = true;
	}

	public void Insecurity () {
		insecurity.enabled = true;
	}

	public void Happiness () {
		happiness.enabled = true;
	}

	public void Toiletes () {
		toiletes.enabled = true;
	}

	public void Corruption () {
		corruption.enabled = true;
	}

	public void Hoarding () {
		hoarding.enabled = true;
	}

	public void Invasion () {
		invasion.enabled = true;
	}

	public void Votes () {
		voting.enabled = true;
	}

	public void Leader () {
		leader.enabled = true;
	}

	public void EndPresentation () {
		// Sets the flag only in memory; unlike LoadNextScene, no Save follows.
		GameControl.control.presentation_seen = true;
	}


	public void HistoryTextOut () {
		historyText.SetBool ("out", true);
	}

	void OnMouseUp () {
		// Unity's null check treats a destroyed menu as gone, so a new one can open after the old
		// one closes.
		if(!menu)
		{
			menu = (GameObject)Instantiate(stopMenu);
		}
	}

	public void LoadNextScene(){
		if(GameControl.control.getCurrentLevel() == -3){
			Application.LoadLevel("achievements");
		}else{
			GameControl.control.presentation_seen = true;
			GameControl.control.Save();
			Application.LoadLevel("worldmap");
		}
	}
}
