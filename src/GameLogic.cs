using UnityEngine;

/// <summary>
/// Campaign mode: the level's waves from WaveManagerData run one after another. The level is won
/// once every enemy has been sent back while the house stands, and lost when the house falls.
/// Disabled in the scene until the intro (ZoomIn) or the tutorial enables it.
/// </summary>
public class GameLogic : MonoBehaviour {

	public WaveManager[] waves_array;
	public HouseAnimation house;
	public GameObject Buttons;
	public GameObject winMenuPrefab;
	public GameObject loseMenuPrefab;
	public float init_time;

	private int currentWave;
	private WaveManager pausedWave;
	private bool runWave;
	private int totalEnemies;
	private int enemiesRetired;
	private float enemiesLifeTime;
	private int enemiesCoinsReward;
	private float menu_cd;
	private GameObject menu;

	/// <summary>
	/// The house's health and the waves are set up here, before other scripts' Start reads them
	/// (EnemyTimer sums the wave durations).
	/// </summary>
	void Awake ()
	{
		house.GetComponent<Health>().setInitHealth(1000);
		WaveManagerData.WaveEnemiesData[] data = WaveManagerData.getWaveEnemies();
		for (int i = 0; i < waves_array.Length; i++)
		{
			waves_array[i].RenewWave(data[i].getEnemies(), data[i].getInipause(), data[i].getCooldown(), null, i);
			waves_array[i].setMaxNumOut(data[i].getQuantity());
		}
		InitData();
	}

	void Start ()
	{
		init_time = Time.timeSinceLevelLoad;
	}

	private void InitData()
	{
		totalEnemies = 0;
		foreach (WaveManager wave in waves_array)
		{
			totalEnemies += wave.getMaxNumOut();
		}
		enemiesRetired = 0;
		enemiesLifeTime = 0;
		enemiesCoinsReward = 0;
		currentWave = -1;
		pausedWave = null;
		runWave = true;
		menu_cd = 2f;
		menu = null;
	}

	void Update ()
	{
		if (!runWave)
			return;
		if (!house.alive)
		{
			EndLevel(loseMenuPrefab);
		}
		else if (enemiesRetired >= totalEnemies)
		{
			EndLevel(winMenuPrefab);
		}
		else if (currentWave < 0 || waves_array[currentWave].getNumOut() >= waves_array[currentWave].getMaxNumOut())
		{
			// A wave that has sent all its enemies stops, and the next one starts; a wave without
			// enemies is passed at once.
			if (currentWave >= 0)
				waves_array[currentWave].StopWave();
			if (currentWave < waves_array.Length - 1)
			{
				currentWave++;
				if (waves_array[currentWave].getMaxNumOut() > 0)
					waves_array[currentWave].StartWave();
			}
		}
	}

	/// <summary>
	/// Stops the waves and hides the buttons; the menu comes menu_cd seconds later.
	/// </summary>
	private void EndLevel(GameObject menuPrefab)
	{
		if (currentWave >= 0)
			waves_array[currentWave].StopWave();
		ShowButtons(false);
		if (menu_cd > 0)
		{
			menu_cd -= Time.deltaTime;
		}
		else if (menu == null)
		{
			Vector3 pos = Camera.main.transform.position;
			// z = -9 puts the menu in front of the game sprites.
			pos.z = -9;
			menu = (GameObject)Instantiate(menuPrefab, pos, Quaternion.identity);
			runWave = false;
		}
	}

	public void ShowButtons(bool value)
	{
		Buttons.SetActive(value);
	}

	/// <summary>
	/// Stops or resumes the spawning of the running wave; PauseMenu freezes the rest.
	/// </summary>
	public void PauseWave(bool pause)
	{
		if (pause)
		{
			if (currentWave >= 0 && waves_array[currentWave].isRunning())
			{
				pausedWave = waves_array[currentWave];
				pausedWave.runWave = false;
			}
			runWave = false;
		}
		else
		{
			if (pausedWave != null)
				pausedWave.runWave = true;
			pausedWave = null;
			runWave = menu == null;
		}
	}

	/// <summary>
	/// Restarts the level in place: the board is cleared by RestartGame before this runs.
	/// </summary>
	public void ResetData()
	{
		foreach (WaveManager wave in waves_array)
		{
			wave.StopWave();
			wave.resetData();
		}
		house.GetComponent<Health>().restoreHealth();
		house.Reset();
		InitData();
		init_time = Time.timeSinceLevelLoad;
		enabled = true;
	}

	public void addEnemyLifeTime(float seconds)
	{
		enemiesLifeTime += seconds;
	}

	public void addEnemyRetired(int coinsReward)
	{
		enemiesRetired++;
		enemiesCoinsReward += coinsReward;
	}

	public float getEnemiesLifeTime()
	{
		return enemiesLifeTime;
	}

	public int getTotalEnemies()
	{
		return totalEnemies;
	}

	public void setTotalEnemies(int n)
	{
		totalEnemies = n;
	}

	public int getEnemiesCoinsReward()
	{
		return enemiesCoinsReward;
	}
}
