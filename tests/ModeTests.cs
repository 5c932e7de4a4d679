using Soomla.Store;
using UnityEngine;
using Xunit;

// Resistance and Clean Da City.
public class ModeTests : GameTest
{
	LevelScene level;

	void StartMode(int number, LevelScene.Mode mode)
	{
		PrepareLevel(number);
		Host.Scene(() => level = LevelScene.Build(1, mode));
		Host.Step();
		level.ZoomDone();
		Host.Step();
	}

	[Fact]
	public void ResistanceWavesGrowFasterAndStrongerUntilTheHouseFalls()
	{
		StartMode(-1, LevelScene.Mode.Resistance);
		WaveManager wave = level.waves[0];
		Assert.Equal(6, wave.getMaxNumOut());
		Assert.Equal(8, (wave.WaveDuration() - 18) / wave.getMaxNumOut(), 2);
		Host.Run(26.5f);
		GameObject first = Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.Equal("rolitranco(Clone)", first.name);
		Host.Step();
		// Wave 1 keeps the base stats; the enemy's own data script has set them.
		Assert.Equal(380, first.GetComponent<Health>().getHealth());

		level.resistance.resistanceWave.NewWave(7, wave);
		Assert.Equal(24, wave.getMaxNumOut());
		Assert.Equal(5.9f, (wave.WaveDuration() - 18) / wave.getMaxNumOut(), 2);
		level.resistance.resistanceWave.NewWave(21, wave);
		Assert.Equal(1, (wave.WaveDuration() - 18) / wave.getMaxNumOut(), 2);

		level.resistance.addPoint(4);
		level.resistance.addPoint(1);
		Assert.Equal(110, level.resistance.getRecord());
		level.house.GetComponent<Health>().ReceiveDamage(1000);
		Assert.True(Host.RunUntil(() => GameObject.Find("RecordMenu(Clone)") != null, 30 * 5));
		Host.Step();
		RecordPoints record = GameObject.Find("RecordMenu(Clone)").GetComponent<RecordPoints>();
		Assert.Equal("110", record.pointsTxt.text);
		Assert.Equal(110, StoreInventory.GetItemBalance("currency_coin"));
		Assert.Equal(110, Control.achievements.getBestRecord());
		Assert.Equal("medal3", record.GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(level.resistance.Buttons.activeSelf);

		// A restart where the camera places through SetTowerTutorial switches that back on.
		Object.Destroy(Camera.main.GetComponent<SetTower>());
		Host.Step();
		Camera.main.gameObject.AddComponent<SetTowerTutorial>().enabled = false;
		level.resistance.ResetData();
		Assert.True(Camera.main.GetComponent<SetTowerTutorial>().enabled);
		Assert.Equal(1000, level.house.GetComponent<Health>().getHealth());
		Assert.Equal(0, level.resistance.getRecord());
	}

	[Fact]
	public void ResistanceEnemiesGetStrongerWithTheWave()
	{
		StartMode(-1, LevelScene.Mode.Resistance);
		level.resistance.resistanceWave.NewWave(11, level.waves[0]);
		level.waves[0].InstantiateEnemy();
		Host.Step(); Host.Step();
		GameObject enemy = GameObject.FindGameObjectsWithTag("Enemy")[0];
		float baseHealth = new[] { 380f, 360f, 410f, 1450f, 720f, 1100f }[enemy.GetComponent<EnemyStats>().getIndex() - 1];
		Assert.Equal(baseHealth * 2, enemy.GetComponent<Health>().getHealth(), 1);
	}

	[Fact]
	public void AResistanceWaveOfFractionalSharesAlwaysPicksAnEnemy()
	{
		StartMode(-1, LevelScene.Mode.Resistance);
		level.resistance.resistanceWave.NewWave(9, level.waves[0]);
		Random.seed = 7;
		for (int i = 0; i < 300; i++) level.waves[0].InstantiateEnemy();
		Assert.Empty(Host.Errors);
		Assert.Equal(300, level.waves[0].getNumOut());
	}

	[Fact]
	public void CleaningScoresAndBonusTimeDecideTheResult()
	{
		StartMode(12, LevelScene.Mode.CleanDaCity);
		GamelogicCleanDaCity clean = level.clean;
		Assert.Equal(30, CountGarbage());
		for (int i = 0; i < 25; i++)
		{
			GameObject piece = GameObject.Find("garbage(Clone)");
			Host.Tap(piece.transform.position);
			Host.Run(0.5f);
		}
		Assert.Equal(1000, clean.getScore());
		GameObject bonus = GameObject.Find("time_bonus(Clone)");
		Assert.Equal("+2 seg", bonus.GetComponent<TimeBonusCleanDaCity>().text.text);
		float before = float.Parse(clean.time_discount_txt.text.Substring(0, 4));
		Host.Tap(bonus.transform.position);
		Assert.Equal(before + 2, float.Parse(clean.time_discount_txt.text.Substring(0, 4)), 0);

		Assert.True(Host.RunUntil(() => GameObject.Find("LoseMenu(Clone)") != null, 30 * 80));
		Host.Step();
		LoseMenuControlMinimalScore lose = GameObject.Find("LoseMenu(Clone)").GetComponent<LoseMenuControlMinimalScore>();
		Assert.Equal("1000", lose.scoreTxt.text);
		Assert.Equal((CurrencyUtils.ScoreToMoney(1000) / 40).ToString(), lose.coinsEarnedTxt.text);
		Assert.False(Control.levels[12].isCompleted());
	}

	int CountGarbage()
	{
		int n = 0;
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Guarimbero")) if (go.name == "garbage(Clone)") n++;
		return n;
	}
}
