/*
 * Shows a sequence of story captions, one per call. Each SetText moves a counter forward and puts
 * the next topic's text, in the player's current language, on the text mesh. Start shows the first
 * caption, and each HistoryTextIn clears the animator's out flag and shows the next one.
 */
using UnityEngine;

public class HistoryTextAnimator : MonoBehaviour {
	public TextMesh text;
	public Animator animator;
	/// <summary>
	/// Caption counter; it is 0 before Start, so the first call shows step 1.
	/// </summary>
	private int i;
	public string[] shelvesText;
	public string[] pharmacyText;
	public string[] inflationText;
	public string[] automovileAndPartsText;
	public string[] shoppingText;
	public string[] lightText;
	public string[] subterraneanParkingText;
	public string[] expropiationText;
	public string[] protestantsText;
	public string[] supermarketQueueText;
	public string[] insecurityText;
	public string[] happinessText;
	public string[] toiletText;
	public string[] corruptionText;
	public string[] hoardingText;
	public string[] invasionText;
	public string[] votesText;
	public string[] leaderText;
	
	public void HistoryTextIn(){
		animator.SetBool("out",false);
		SetText();
	}
	void Start(){
		SetText();
	}
	private void SetText(){
		i+=1;
		// The order comes from these cases, not from the field order; for example, step 7 is
		// expropiationText. Each array needs an entry at the current language index. A count past
		// 18 leaves the last caption showing.
		switch (i)
		{
			case 1: text.text = shelvesText[GameControl.control.language]; break;
			case 2: text.text = pharmacyText[GameControl.control.language]; break;
			case 3: text.text = inflationText[GameControl.control.language]; break;
			case 4: text.text = automovileAndPartsText[GameControl.control.language]; break;
			case 5: text.text = shoppingText[GameControl.control.language]; break;
			case 6: text.text = lightText[GameControl.control.language]; break;
			case 7: text.text = expropiationText[GameControl.control.language]; break;
			case 8: text.text = supermarketQueueText[GameControl.control.language]; break;
			case 9: text.text = subterraneanParkingText[GameControl.control.language]; break;
			case 10: text.text = protestantsText[GameControl.control.language]; break;
			case 11: text.text = insecurityText[GameControl.control.language]; break;
			case 12: text.text = happinessText[GameControl.control.language]; break;
			case 13: text.text = toiletText[GameControl.control.language]; break;
			case 14: text.text = corruptionText[GameControl.control.language]; break;
			case 15: text.text = hoardingText[GameControl.control.language]; break;
			case 16: text.text = invasionText[GameControl.control.language]; break;
			case 17: text.text = votesText[GameControl.control.language]; break;
			case 18: text.text = leaderText[GameControl.control.language]; break;
			default: break;
		}
	}
}
