/*
 * Waits until the buttons object is active, then after half a second shows the presentation GUI,
 * starts its animator, pauses the game and passes the pause menu to the control script so a tap
 * can resume play. The flag stops Update from starting the coroutine again before the component
 * destroys itself.
 */
using UnityEngine;
using System.Collections;

public class EnemyPresentationShow : MonoBehaviour {

	public GameObject buttons;
	public PauseMenu pauseBtn;
	public GameObject presentation_gui;
	public Animator animator;
	public EnemyPresentationControl presentationControl; 

	bool courutine_running = false;	

	void Update () {
		if (!courutine_running) {
			if (buttons.activeSelf) {
				StartCoroutine (BeginPresentation ());
				courutine_running = true;
			}
		}
	}

	IEnumerator BeginPresentation(){
		yield return new WaitForSeconds (0.5f);
		presentation_gui.SetActive (true);
		animator.enabled = true;
		pauseBtn.PauseGame (true);
		presentationControl.pauseBtn = pauseBtn;
		Destroy (this);
	}
}
