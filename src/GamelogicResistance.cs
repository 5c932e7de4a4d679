/*
 * Drives an endless survival mode. A coroutine checks once a second whether the current wave has
 * sent out all its enemies, starting the next wave when it has, and whether the house has fallen.
 * Kills add points to a record through addPoint. On game over, every unit is stripped of its
 * active behaviours and sent into its retreat, tiles and tower placing are switched off, the
 * record is handed to the achievements, and a record menu appears after two seconds. PauseWave and
 * ResetData stop and restart the same coroutine, and runner_isactive keeps a second copy from
 * starting.
 */
using UnityEngine;
using System.Collections;

public class GamelogicResistance : MonoBehaviour {
    /// <summary>
    /// Current wave number; NextWave raises it before passing it on, so the first wave after a
    /// reset is 1.
    /// </summary>
    private int waveLevel;
    public WaveManager currentWave;
    public AudioSource WaveMessage;
    public bool runWave = true;
    private bool audio_playing = false;

    public ResistanceWave resistanceWave;
    public HouseAnimation house;

    public GameObject Buttons;
    public GameObject recordMenu;
    private float menu_cd = 2f;
    /// <summary>
    /// Set while the record menu is pending, so the runner does not trigger a second game over.
    /// </summary>
    private bool recordMenuCreating = false;
    private int record;

    public GameObject tanqueta;
    public Sprite[] caretablas;

    /// <summary>
    /// True while WavesRunner's loop is running.
    /// </summary>
    private bool runner_isactive = false;
    void Awake()
    {
        house.GetComponent<Health>().setInitHealth(1000);
    }
    void Start()
    {
        // Health is set in both Awake and Start, and ResetData calls Start again, so this also
        // refills the house on restart.
        house.GetComponent<Health>().setInitHealth(1000);
        if (!runner_isactive)
        {
            StartCoroutine(WavesRunner());
        }
        currentWave.SetResistanceMode(this);
    }

    IEnumerator WavesRunner()
    {
        // runWave is read only once per second, so a pause or game over ends the loop at the next
        // check, up to a second later.
        while (runWave)
        {
            runner_isactive = true;
            if (currentWave.getNumOut() >= currentWave.getMaxNumOut())
            {
                NextWave();
                Debug.Log("Preparing new wave, " + waveLevel);
            }

            if (!house.alive&&!recordMenuCreating)
            {
                Debug.Log("Game Over, Your best: " + record);
                GameOver();
            }
            yield return new WaitForSeconds(1);
        }
        runner_isactive = false;
    }
    private void NextWave()
    {
        resistanceWave.NewWave(++waveLevel, currentWave);
    }

    private void GameOver()
    {
        // Clearing runWave lets WavesRunner exit after its current wait.
        runWave = false;
        currentWave.StopWave();
        ShowButtons(false);
        GameObject[] drags = GameObject.FindGameObjectsWithTag("Drag");
        for (int i = 0; i < drags.Length; i++)
        {
            Destroy(drags[i]);
        }
        GameObject[] incomes = GameObject.FindGameObjectsWithTag("Income");
        for (int i = 0; i < incomes.Length; i++)
        {
            Destroy(incomes[i]);
        }
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
        GameObject[] guarimberos = GameObject.FindGameObjectsWithTag("Guarimbero");
        GameObject[] tiles = GameObject.FindGameObjectsWithTag("Tile");
        GameObject[] proyectiles = GameObject.FindGameObjectsWithTag("Projectile");

        // Enemies lose movement, attacks, war-zone entry and colliders. Retire is switched on
        // where movement was removed, and the animator goes to state 3.
        for (int i = 0; i < enemies.Length; i++)
        {
            if (enemies[i].GetComponent<EnemyMove>()!=null){
                Destroy(enemies[i].GetComponent<EnemyMove>());
                enemies[i].GetComponent<Retire>().enabled = true;
            }
            if (enemies[i].GetComponent<EnemyHit>() != null)
                Destroy(enemies[i].GetComponent<EnemyHit>());
            if (enemies[i].GetComponent<EnemyShoot>() != null)
                Destroy(enemies[i].GetComponent<EnemyShoot>());
            if (enemies[i].GetComponent<EnterToWarZone>() != null)
                Destroy(enemies[i].GetComponent<EnterToWarZone>());
            if(enemies[i].collider2D!=null)
                Destroy(enemies[i].collider2D);
            enemies[i].GetComponent<Animator>().SetInteger("state", 3);
        }
        // Helpers are stripped the same way and sent off through Retire, or through RetireObject
        // when they have no Retire.
        for (int i = 0; i < guarimberos.Length; i++)
        {
            if (guarimberos[i].GetComponent<GuarimberoMovement>() != null)
                Destroy(guarimberos[i].GetComponent<GuarimberoMovement>());
            
            if (guarimberos[i].GetComponent<IncomeIncrease>() != null)
                Destroy(guarimberos[i].GetComponent<IncomeIncrease>());
            if (guarimberos[i].GetComponent<Shoot>() != null)
                Destroy(guarimberos[i].GetComponent<Shoot>());
            if (guarimberos[i].collider2D != null)
                Destroy(guarimberos[i].collider2D);
            if (guarimberos[i].GetComponent<PassTheBridge>() != null)
                Destroy(guarimberos[i].GetComponent<PassTheBridge>());

            if (guarimberos[i].GetComponent<Retire>() != null )
                guarimberos[i].GetComponent<Retire>().enabled = true;
            else if (guarimberos[i].GetComponent<RetireObject>())
                guarimberos[i].GetComponent<RetireObject>().enabled = true;
        }

        // Tiles are hidden, made unclickable and marked free; ResetData later turns the colliders
        // back on.
        for (int i = 0; i < tiles.Length; i++)
        {
            tiles[i].GetComponent<ShowTile>().Hide();
            tiles[i].collider2D.enabled = false;
            tiles[i].GetComponent<TileTaken>().isTaken = false;
        }

        for (int i = 0; i < proyectiles.Length; i++ )
        {
            Destroy(proyectiles[i]);
        }
        if (Camera.main.GetComponent<SetTower>()){
            Camera.main.GetComponent<SetTower>().enabled = false;
        }
        else if (Camera.main.GetComponent<SetTowerTutorial>()){
            Camera.main.GetComponent<SetTowerTutorial>().enabled = false;
        }

        GameControl.control.achievements.setBestRecord(record);
        StartCoroutine(CreateRecordMenu());
    }

    public void ShowButtons(bool value)
    {
        Buttons.SetActive(value);
    }

    /// <summary>
    /// Waits out menu_cd frame by frame, then places the menu at the camera's x and y with z set to
    /// -9.
    /// </summary>
    IEnumerator CreateRecordMenu()
    {
        recordMenuCreating = true;
        while (menu_cd > 0)
        {
            menu_cd -= Time.deltaTime;
            yield return null;
        }
        Vector3 ps = Camera.main.transform.position;
        ps.z = -9;
        Instantiate(recordMenu, ps, Quaternion.identity);

    }
    /// <summary>
    /// Pausing clears both run flags, which ends WavesRunner at its next check. If play resumes
    /// within that second, runner_isactive is still true and the old loop simply carries on;
    /// otherwise a new runner is started.
    /// </summary>
    public void PauseWave(bool pause)
    {
        runWave = !pause;
        currentWave.runWave = !pause;
        if (pause){
            if (WaveMessage.isPlaying)
            {
                WaveMessage.Pause();
                // Remembers that the message was cut off, so it is played again only in that case
                // on resume.
                audio_playing = true;
            }
        }

        else { 
            if (audio_playing)
            {
                WaveMessage.Play();
                audio_playing = false;
            }

            if (!runner_isactive)
            {
                StartCoroutine(WavesRunner());
            }
        }
    }

    public void ResetData()
    {
        // Stopping all coroutines also cancels a pending record menu, so both flags are cleared by
        // hand.
        StopAllCoroutines();
        runner_isactive = false;
        recordMenuCreating = false;
        // Placing is switched back on, on whichever of the two the main camera has, as GameOver
        // switched it off.
        if (Camera.main.GetComponent<SetTower>())
            Camera.main.GetComponent<SetTower>().enabled = true;
        else if (Camera.main.GetComponent<SetTowerTutorial>())
            Camera.main.GetComponent<SetTowerTutorial>().enabled = true;

        GameObject[] tiles = GameObject.FindGameObjectsWithTag("Tile");
        for (int i = 0; i < tiles.Length; i++)
        {
            tiles[i].collider2D.enabled = true;
        }
        house.GetComponent<Health>().restoreHealth();
        menu_cd = 2f;
        house.Reset();
        runWave = true;
        // waveLevel and record are zeroed before NextWave, so the restart opens at wave 1; Start
        // then refills health and launches a new runner.
        waveLevel = 0;
        currentWave.resetData();
        record = 0;
        NextWave();
        Start();

    }

    public int getRecord()
    {
        return record;
    }

    /// <summary>
    /// Points by enemy kind; for example, index 4 adds 100, and any index outside 1 to 7 adds 10.
    /// </summary>
    public void addPoint(int enemy_index)
    {
        switch (enemy_index)
        {
            case 1: { record += 10; break; }
            case 2: { record += 30; break; }
            case 3: { record += 50; break; }
            case 4: { record += 100; break; }
            case 5: { record += 150; break; }
            case 6: { record += 200; break; }
            case 7: { record += 500; break; }
            default: { record += 10; break; }
        }
    }

    public int getWaveLevel()
    {
        return waveLevel;
    }
}
