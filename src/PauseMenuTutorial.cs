/*
 * Pauses a tutorial: pauses the background sound, then, once PauseMenu has a menu, rewires its
 * buttons. Restart reloads the current scene through LoadLevel instead of RestartController, and
 * play and close get ContinuePauseTutorial with the stored enemy. The tutorial enemy's movement is
 * disabled. Continue resumes the sound, and OnDestroy calls it.
 */
using UnityEngine;
using System.Collections;

public class PauseMenuTutorial : MonoBehaviour {

	GameObject enemy;
	public PauseMenu pause;
	public AudioSource tutorialBackgroundSound;
	
	IEnumerator PauseTutorial () {
		if (tutorialBackgroundSound) {
			tutorialBackgroundSound.Pause();
		}
		// The buttons below are found by name, so the coroutine waits a frame at a time until the
		// menu exists.
		while(pause.GetMenu() == null){
			yield return null;
		}
		GameObject restart = GameObject.Find ("restart-btn");
		Destroy (restart.GetComponent<RestartController>() );
		restart.AddComponent<LoadLevel>();
		restart.GetComponent<LoadLevel>().scene_name = Application.loadedLevelName;
		// Coroutines keep running when their component is disabled, so the rest of this setup
		// still happens.
		enabled = false;
		
		GameObject play = GameObject.Find ("play-btn");
		GameObject close = GameObject.Find ("close-btn");
		play.AddComponent<ContinuePauseTutorial> ();
		play.GetComponent<ContinuePauseTutorial> ().setEnemy (enemy);
		close.AddComponent<ContinuePauseTutorial> ();
		close.GetComponent<ContinuePauseTutorial> ().setEnemy (enemy);

		// Skipped when setEnemy was never called or the enemy has no EnemyMoveTutorial.
		if (enemy != null && enemy.GetComponent<EnemyMoveTutorial>() != null) {
			enemy.GetComponent<EnemyMoveTutorial> ().enabled = false;
		}
	}
	
	void OnMouseDown () {
		Pause ();
	}
			
	public void Pause () {
		StartCoroutine (PauseTutorial ());
	}

	public void setEnemy(GameObject go){
		enemy = go;
	}

	public void Continue () {
		if (tutorialBackgroundSound) {
			tutorialBackgroundSound.Play();
		}
	}

	void OnDestroy () {
		Continue ();
	}

}
