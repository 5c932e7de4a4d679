/*
 * ZoomDone enables the background, activates the tile holder, shows the buttons and turns on the
 * tutorial, then removes this component so it only runs once.
 */
using UnityEngine;

public class ZoomInTutorial : MonoBehaviour {
	public GameObject tutorial;
	public RemoveSelection background, guarimba;
	public GameLogic gamelogic;
	public GameObject tileholder;

	public void ZoomDone(){
		background.enabled = true;
		tileholder.SetActive (true);
		gamelogic.ShowButtons (true);
		tutorial.SetActive (true);
		Destroy (this);
	}
}
