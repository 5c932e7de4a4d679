/*
 * Pauses and resumes a running level. A click on this object calls MakePause, which flips
 * `paused`, records the level time when pausing, and either spawns the menu prefab in front of the
 * camera or destroys it. It then passes the new state to PauseGame. PauseGame tells the level's
 * logic component to pause its wave, then walks every object with a set of tags and switches their
 * scripts and colliders off while paused and back on when resuming. Start must run first, because
 * PauseGame uses the Popular reference cached there. The `pausedtime` field links the two methods:
 * on resume, enemies' start times are shifted by how long the pause lasted.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {

	/// <summary>
	/// Public so RestartGame can clear it before it calls PauseGame(false).
	/// </summary>
	public bool paused;
	public GameObject menuPrefab;
	/// <summary>
	/// The live menu instance; after it is destroyed, Unity's overloaded == makes it compare equal
	/// to null.
	/// </summary>
	private GameObject menu;
	/// <summary>
	/// Value of Time.timeSinceLevelLoad at the moment the last pause began.
	/// </summary>
	private float pausedtime;


	private Popular popular;

	// Use this for initialization
	void Start () 
	{
		popular = GameObject.Find("Popular").GetComponent<Popular>();
		paused = false;
	}
	
	void OnMouseDown () 
	{
		MakePause();
	}

	public void CreatePauseMenu()
	{
		Vector3 pos = Vector3.zero;
		// The menu sits at the world origin in x and y, 3.5 units along z from the camera.
		pos.z = Camera.main.transform.position.z + 3.5f;
		menu = (GameObject)Instantiate(menuPrefab, pos, Quaternion.identity);
	}

	public GameObject MakePause()
	{

		// If the state says paused but the menu has been destroyed elsewhere, the state is reset
		// first, so this click pauses again and opens a fresh menu instead of resuming.
		if(paused && menu == null)
			paused = false;
		paused = !paused;
		if(paused)
		{
			pausedtime = Time.timeSinceLevelLoad;
			CreatePauseMenu();
		}
		else
		{
			DestroyMenu();
		}
		PauseGame(paused);
		// When pausing this returns the new menu; when resuming it returns the reference just
		// passed to Destroy.
		return menu;
	}

	public void DestroyMenu()
	{ 
		Destroy(menu);
		
	}

	/// <summary>
	/// `value` true pauses and false resumes. Almost every toggle below sets `enabled = !value`.
	/// </summary>
	public void PauseGame(bool value)
	{
		GameObject gameLogic = GameObject.Find ("GameLogic");
		// Only the first logic component found on GameLogic, in this order, gets PauseWave.
		if(gameLogic.GetComponent<GameLogic> ())
			gameLogic.GetComponent<GameLogic>().PauseWave(value);
		else if(gameLogic.GetComponent<GamelogicResistance>())
			gameLogic.GetComponent<GamelogicResistance>().PauseWave(value);
		else if(gameLogic.GetComponent<GamelogicCleanDaCity>())
			gameLogic.GetComponent<GamelogicCleanDaCity>().PauseWave(value);
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		GameObject[] guarimberos = GameObject.FindGameObjectsWithTag ("Guarimbero");
		GameObject[] proyectiles = GameObject.FindGameObjectsWithTag ("Projectile");
		GameObject[] guarimberosButtons = GameObject.FindGameObjectsWithTag ("GuarimberoButton");
		GameObject[] tiles = GameObject.FindGameObjectsWithTag ("Tile");
		GameObject[] incomes = GameObject.FindGameObjectsWithTag ("Income");
		GameObject[] explosions = GameObject.FindGameObjectsWithTag ("Explosion");

		// Disabling the Background's collider stops it from receiving mouse events while paused.
		if(GameObject.Find("Background").collider2D != null)
		{
			GameObject.Find("Background").collider2D.enabled = !value;
		}
		GameObject enemyTimer = GameObject.Find ("EnemyTimer");
		if(enemyTimer != null)
		{
			GameObject.Find ("EnemyTimer").GetComponent<EnemyTimer>().enabled = !value;
		}
		for (int i = 0; i < enemies.Length; i++) 
		{
			if(enemies[i].GetComponent<EnemyMove>() != null)
			{
				enemies[i].GetComponent<EnemyMove>().enabled = !value;
			}
			if(enemies[i].GetComponent<EnemyHit>() != null)
			{
				enemies[i].GetComponent<EnemyHit>().enabled = !value;
			}
			// A beaten enemy walks off with Retire; its Health is removed at the end of the frame it
			// was beaten in, so a missing Health counts as beaten too.
			if(enemies[i].GetComponent<Retire>() != null && (enemies[i].GetComponent<Health>() == null || enemies[i].GetComponent<Health>().getHealth() < 0))
			{
				enemies[i].GetComponent<Retire>().enabled = !value;
			}
			// StartPlayback puts the Animator into playback mode, which holds its pose;
			// StopPlayback returns it to live updating. Every Enemy-tagged object must carry an
			// Animator here.
			if(value == true)
			{
				enemies[i].GetComponent<Animator>().StartPlayback();

			}
			else
			{
				enemies[i].GetComponent<Animator>().StopPlayback();
				if (enemies[i].GetComponent<EnemyStats>() != null)
				{
					// The pause length moves the enemy's start time. For example, a pause at 30.0
					// s that is resumed at 42.5 s passes 12.5.
					enemies [i].GetComponent<EnemyStats> ().updateStartTime (Time.timeSinceLevelLoad - pausedtime);
				}
			}
		}
		for (int i = 0; i < guarimberos.Length; i++) 
		{
			// A living guarimbero has a Health above zero. Any other guarimbero, including one
			// whose Health has been removed, takes the else branch, where only its Retire and
			// PassTheBridge are toggled.
			if(guarimberos[i].GetComponent<Health>() != null && guarimberos[i].GetComponent<Health>().getHealth() > 0)
			{
				if(guarimberos[i].collider2D != null)
				{
					guarimberos[i].collider2D.enabled = !value;
				}
				if(guarimberos[i].GetComponent<GuarimberoMovement>() != null)
				{
					// While the stored target `position` is still right of its current x, the unit
					// is walking in, so movement and bridge crossing are toggled. Once it has
					// arrived, only Shoot is toggled.
					if(guarimberos[i].GetComponent<GuarimberoMovement>().position > guarimberos[i].transform.position.x)
					{
						guarimberos[i].GetComponent<GuarimberoMovement>().enabled = !value;
						if(guarimberos[i].GetComponent<PassTheBridge>() != null)
						{
							guarimberos[i].GetComponent<PassTheBridge>().enabled = !value;
						}
					}
					else if(guarimberos[i].GetComponent<Shoot>() != null)
					{
						guarimberos[i].GetComponent<Shoot>().enabled = !value;
					}
				}
				else if(guarimberos[i].GetComponent<Shoot>() != null)
					guarimberos[i].GetComponent<Shoot>().enabled = !value;
			}
			else
			{
				if(guarimberos[i].GetComponent<Retire>() != null)
				{
					guarimberos[i].GetComponent<Retire>().enabled = !value;
				}	
				if(guarimberos[i].GetComponent<PassTheBridge>() != null)
				{
					guarimberos[i].GetComponent<PassTheBridge>().enabled = !value;
				}
			}
			// IncomeIncrease is toggled whatever the unit's health.
			if(guarimberos[i].GetComponent<IncomeIncrease>() != null)
			{
				guarimberos[i].GetComponent<IncomeIncrease>().enabled = !value;
			}
			if (value) {
				if(guarimberos [i].GetComponent<Animator> () != null)
				{
					guarimberos[i].GetComponent<Animator>().StartPlayback();
				}
			}
			else
			{
				if(guarimberos [i].GetComponent<Animator> () != null)
				{
					guarimberos[i].GetComponent<Animator>().StopPlayback();
				}
			}
		}
		for (int i = 0; i < proyectiles.Length; i++) 
		{
			if(proyectiles[i].collider2D != null)
			{
				proyectiles[i].collider2D.enabled = !value;
			}
			if(proyectiles[i].GetComponent<Projectile>() != null)
			{
				proyectiles[i].GetComponent<Projectile>().enabled = !value;
			}
			if(proyectiles[i].GetComponent<IncomeShoot>() != null)
			{
				proyectiles[i].GetComponent<IncomeShoot>().enabled = !value;
			}
			if(proyectiles[i].GetComponent<AudioSource>() != null)
			{
				if(value)
				{
					proyectiles[i].GetComponent<AudioSource>().Pause();
				}
				else
				{
					proyectiles[i].GetComponent<AudioSource>().Play();
				}
			}
			if(proyectiles[i].GetComponent<EnemyProjectile>() != null)
			{
				proyectiles[i].GetComponent<EnemyProjectile>().enabled = !value;
			}
			if(proyectiles[i].GetComponent<Rotation>() != null)
			{
				proyectiles[i].GetComponent<Rotation>().enabled = !value;
			}
			// A tear-gas projectile's Animator is frozen or resumed only while it is smoking.
			LacrimogenaBehavior lacri = proyectiles[i].GetComponent<LacrimogenaBehavior>();
			if(lacri != null)
			{
				lacri.enabled = !value;
				if(lacri.smoking)
				{
					if(value)
						proyectiles[i].GetComponent<Animator>().StartPlayback();
					else
						proyectiles[i].GetComponent<Animator>().StopPlayback();
				}
			}
		}

		for (int i = 0; i < guarimberosButtons.Length; i++) 
		{
			if(guarimberosButtons[i].GetComponent<DragToTile>() != null)
			{
				guarimberosButtons[i].GetComponent<DragToTile>().enabled = !value;
			}
			if(guarimberosButtons[i].GetComponent<DragToTileTutorial>() != null)
			{
				guarimberosButtons[i].GetComponent<DragToTileTutorial>().enabled = !value;
			}
			if(guarimberosButtons[i].collider2D)
			{
				guarimberosButtons[i].collider2D.enabled = !value;
			}
		}
		for (int i = 0; i < tiles.Length; i++) 
		{
			if(tiles[i].collider2D != null)
			{
				tiles[i].collider2D.enabled = !value;
			}
			if(tiles[i].GetComponent<SelectTile>() != null)
			{
				tiles[i].GetComponent<SelectTile>().enabled = !value;
			}
		}
		// Every Income-tagged object must carry both an IncomeShoot and a 2D collider here.
		for (int i = 0; i < incomes.Length; i++) 
		{
			incomes[i].GetComponent<IncomeShoot>().enabled = !value;
			incomes[i].collider2D.enabled = !value;
		}
		
		// Every Explosion-tagged object must carry an ExplosionDamage and an Animator here.
		for (int i = 0; i < explosions.Length; i++) 
		{
			explosions[i].GetComponent<ExplosionDamage>().enabled = !value;
			if(value)
				explosions[i].GetComponent<Animator>().StartPlayback();
			else
				explosions[i].GetComponent<Animator>().StopPlayback();
		}
		if(value == true)
		{
			popular.waveMessage.GetComponent<Animator>().StartPlayback();
		}
		else
		{
			popular.waveMessage.GetComponent<Animator>().StopPlayback();
		}
		// Keeps the field in step when PauseGame is called directly rather than through MakePause.
		paused = value;
	}
	public GameObject GetMenu()
	{
		return menu;
	}
}
