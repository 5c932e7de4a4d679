/*
 * Restarts a level in place, without reloading the scene. Start caches the Energy component and
 * its opening amount. Restart destroys the given menu and shows the buttons through whichever
 * logic component is present. It then clears runtime objects with DestroyAll and resets the
 * logic's data. Finally it restores energy, unpauses through PauseMenu, hides the wave message and
 * restarts the enemy timer.
 */
using UnityEngine;

public class RestartGame : MonoBehaviour {

    private Energy escr;
    private int initmoney;
	// Use this for initialization
	void Start () {
        escr = gameObject.GetComponent<Energy>();
        if (escr != null)
        {
            // The opening energy is captured once, so every restart returns to this amount. If
            // there is no Energy component, energy is never restored.
            initmoney = escr.energy;
        }
	}
	public void Restart (GameObject menu) {
        Destroy(menu);

	    GameLogic logic = GetComponent<GameLogic>();
		GamelogicResistance resistanceLogic = GetComponent<GamelogicResistance>();
		GamelogicCleanDaCity cleanLogic = GetComponent<GamelogicCleanDaCity>();

		// As in PauseMenu, only the first logic component found is used, in this same order.
		if(logic != null)
			logic.ShowButtons(true);
		else if(resistanceLogic!=null) 
			resistanceLogic.ShowButtons(true);
		else if(cleanLogic!=null)
			cleanLogic.ShowButtons(true);

        DestroyAll();
        
	    if (logic != null)
	        logic.ResetData();
		else if(resistanceLogic !=null)
			resistanceLogic.ResetData();
		else if (cleanLogic !=null)
			cleanLogic.ResetData();
		
        if(escr != null)
        {
            escr.energy = initmoney;
        }

		GameObject pauseMenu = GameObject.Find ("PauseMenuButton");
		if(pauseMenu)
		{
			// `paused` is cleared so PauseMenu's toggle starts from a running state. Objects
			// destroyed in DestroyAll are still found by tag during this frame, because Destroy is
			// deferred.
			pauseMenu.GetComponent<PauseMenu>().paused = false;
			pauseMenu.GetComponent<PauseMenu>().PauseGame(false);
		}

		// The wave message is hidden for every mode except the clean-up mode. Only an active
		// object can be found by name here.
		if(!cleanLogic && GameObject.Find("WaveMessage"))
			GameObject.Find("WaveMessage").SetActive(false);

		GameObject enemyTimer = GameObject.Find("EnemyTimer");
		if(enemyTimer != null)
		{
			enemyTimer.GetComponent<EnemyTimer>().Restart();
		}
	}


    void DestroyAll()
    {
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
        GameObject[] guarimberos = GameObject.FindGameObjectsWithTag("Guarimbero");
        GameObject[] tiles = GameObject.FindGameObjectsWithTag("Tile");
        GameObject[] projectiles = GameObject.FindGameObjectsWithTag("Projectile");
        GameObject[] explosions = GameObject.FindGameObjectsWithTag("Explosion");
        GameObject[] incomes = GameObject.FindGameObjectsWithTag("Income");
		GameObject[] guarimberosButtons = GameObject.FindGameObjectsWithTag("GuarimberoButton");
        for (int i = 0; i < enemies.Length; i++)
        {

            Destroy(enemies[i]);
        }
        for (int i = 0; i < guarimberos.Length; i++)
        {

            Destroy(guarimberos[i]);
        }
        for (int i = 0; i < tiles.Length; i++)
        {
            // Tiles are kept rather than destroyed. Each one must carry TileTaken, and each is
            // marked free.
            TileTaken tileScr = tiles[i].GetComponent<TileTaken>();
            tileScr.isTaken =false;
        }
		for (int i = 0; i < guarimberosButtons.Length; i++)
		{
			if(guarimberosButtons[i].GetComponent<DragToTile>() != null)
				guarimberosButtons[i].GetComponent<DragToTile>().Reset();
		}

        for (int i = 0; i < explosions.Length; i++)
        {
            Destroy(explosions[i]);
        }
		// The unit buttons group is shown again and the items group is hidden, when each exists.
		if(GameObject.Find ("GuarimberosButtons"))
		{
			GameObject.Find ("GuarimberosButtons").GetComponent<HideButtonsGroup>().Show();
		}
		if(GameObject.Find ("ItemsButtons"))
		{
			GameObject.Find ("ItemsButtons").GetComponent<HideButtonsGroup>().Hide();
		}
        for (int i = 0; i < projectiles.Length; i++)
        {

            Destroy(projectiles[i]);
        }
        for (int i = 0; i < incomes.Length; i++)
        {

            Destroy(incomes[i]);
        }
        // The last-wave sign is reset only when it carries a TableBossLevel.
        GameObject lastWaveSign = GameObject.Find("LastWave");
        if(lastWaveSign!=null&&lastWaveSign.GetComponent<TableBossLevel>()!=null)
        {
            lastWaveSign.GetComponent<TableBossLevel>().Restart();
        }
    }
}
