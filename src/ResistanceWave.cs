/*
 * Configures each wave of the endless mode. Start builds six WaveEnemy entries from EnemiesSet.
 * NewWave gives a WaveManager the enemy count, renormalized spawn percentages, the spawn cooldown
 * and per-language labels, and starts it if it is idle.
 */
using UnityEngine;

public class ResistanceWave : MonoBehaviour {

	public string[] strings_waves_lang;

	private WaveEnemy[] enemies; //enemies in wave
	private int wave_level = 0;
	private float iniPause = 18f;
	private float cd = 8f, cd_min = 1f, cd_diff;
	private int cd_lastwave = 20; //it makes sense if less than iniPause
	private float[] percentage_init = {100f, 30f, 10f, 30f, 25f, 25f}; //rolitranco, polizonte, colectivo, antimotin, lacramogenas, mototaisi
	private float[] percentage_final = {17f, 16f, 18f, 24f, 10f, 15f};
	/// <summary>
	/// Each of these arrays holds one entry per enemy, in EnemiesSet order.
	/// </summary>
	private int[] from_wave = { 1, 3, 3, 4, 6, 7};
	private int[] to_wave = { 8, 8, 10, 12, 12, 14 };

	void Start () {
		cd_diff = cd - cd_min;
		enemies = new WaveEnemy[6];
		for (int i = 0; i < enemies.Length; i++) {
			enemies [i] = new WaveEnemy (EnemiesSet.control.getEnemies () [i]);
			enemies [i].setPercentageInit (percentage_init [i]);
			enemies [i].setPercentageFinal (percentage_final [i]);
			enemies [i].setFromWave (from_wave [i]);
			enemies [i].setToWave (to_wave [i]);
		}
	}

	public void NewWave(int waveLevel, WaveManager wave_manager){
		wave_level = waveLevel;
		wave_manager.setMaxNumOut (CalculateWaveQuantity ());
		UpdateEnemyAtts ();
		CalculateProbabilities ();
		string[] waveString = new string[strings_waves_lang.Length];
		for (int i = 0; i < waveString.Length; i++) {
			waveString[i] = strings_waves_lang[i] + " " + wave_level;
		}
		wave_manager.RenewWave (enemies, iniPause, CalculateCooldown(), waveString, wave_level);
		if (!wave_manager.isRunning ()) {
			wave_manager.StartWave ();
		}
	}

	private int CalculateWaveQuantity(){
		// Integer division: wave 5 gives 3 + 3*5 = 18 enemies, and wave 12 gives 3 + 4*12 = 51.
		return 3 + (3 + wave_level / 10) * wave_level;
	}

	private void UpdateEnemyAtts(){
		for (int i = 0; i < enemies.Length; i++) {
			enemies[i].updateActualPercentage(wave_level);
		}
	}

	private void CalculateProbabilities(){
		float sum = 0f;
		for (int i = 0; i < enemies.Length; i++) {
			sum += enemies [i].getPercentageActual ();
		}
		for (int i = 0; i < enemies.Length; i++) {
			// Scales the percentages so they sum to 100; for example, 30 and 10 become 75 and 25.
			enemies [i].setPercentageActual (enemies [i].getPercentageActual () / sum * 100f);
		}
	}

	private float CalculateCooldown(){
		if (wave_level - 1 <= cd_lastwave) {
			// Falls linearly from cd 8 at wave 1 to cd_min 1 at wave 21, so wave 11 gives 8 -
			// 7*0.5 = 4.5; later waves stay at 1.
			return cd - cd_diff * ((wave_level - 1f) / cd_lastwave);
		} else {
			return cd_min;
		}
	}
}
