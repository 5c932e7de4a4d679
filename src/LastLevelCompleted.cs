/*
 * On level 24, reduces the level-complete menu to one button: home, map and restart are destroyed,
 * and the next button's LoadNextLevel is replaced by a LoadLevel pointed at the "ending" scene.
 */
using UnityEngine;

public class LastLevelCompleted : MonoBehaviour {

	public GameObject homeBtn;
	public GameObject mapBtn;
	public GameObject restartBtn;
	public Animator nextBtnAnim;
	public GameObject nextBtn;

	void Start () {
		if (GameControl.control.getCurrentLevel () == 24) {
			Destroy(homeBtn);
			Destroy(mapBtn);
			Destroy(restartBtn);
			Destroy(nextBtn.GetComponent<LoadNextLevel>());
			nextBtn.AddComponent<LoadLevel>();
			nextBtn.GetComponent<LoadLevel>().scene_name = "ending";
			nextBtnAnim.SetBool("lastlevel", true);
		}
	}
}
