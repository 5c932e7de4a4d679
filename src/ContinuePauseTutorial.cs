/*
 * When destroyed, re-enables the stored enemy's EnemyMoveTutorial and calls Continue on the
 * PauseMenuTutorial of the object named "PauseMenuButton", skipping each step whose target is
 * missing.
 */
using UnityEngine;

public class ContinuePauseTutorial : MonoBehaviour 
{
	GameObject enemy;
	
	public void setEnemy(GameObject go)
	{this.enemy = go;}
	
	void OnDestroy()
	{
		if(enemy != null)
		{enemy.GetComponent<EnemyMoveTutorial>().enabled = true;}
		
		GameObject pause_menu_button = GameObject.Find("PauseMenuButton");
		
		if (pause_menu_button != null)
		{
			PauseMenuTutorial pause_menu_script = pause_menu_button.GetComponent<PauseMenuTutorial>();
			
			if (pause_menu_script != null)
			{
				pause_menu_script.Continue();
			}
		}
	}
}
