using System.IO;
using UnityEngine;
using Xunit;

// Main menu, level lock and panel, statistics, language, saving and loading.
public class ProgressTests : GameTest
{

	GameControl StartGame()
	{
		GameControl control = null;
		Host.Scene(() => { Scenes.MainCamera(); control = new GameObject("GameControl").AddComponent<GameControl>(); });
		return control;
	}

	[Fact]
	public void PlayOpensThePresentationOnceThenTheWorldmapAndSaves()
	{
		StartGame();
		Host.Scene(() => Scenes.Button("Play", Vector3.zero, 2, 1).AddComponent<LoadWorldmap>());
		Host.Press(Vector3.zero); Host.Step();
		Host.MoveTo(new Vector3(2, 0, 0)); Host.Step();
		Host.Release(); Host.Step();
		Assert.Equal("", Application.loadedLevelName);

		Host.Tap(new Vector3(0.5f, 0.2f, 0));
		Assert.Equal("presentation", Application.loadedLevelName);
		Assert.True(File.Exists(Path.Combine(Host.DataPath, "game_data.dat")));

		Control.presentation_seen = true;
		Host.Scene(() => { Scenes.MainCamera(); Scenes.Button("Play", Vector3.zero, 2, 1).AddComponent<LoadWorldmap>(); });
		Host.Tap(Vector3.zero);
		Assert.Equal("worldmap", Application.loadedLevelName);
	}

	LevelSelectedData panel;

	LevelWorldMapData Icon(int index, float x)
	{
		GameObject go = Scenes.Button("Level" + index, new Vector3(x, 0, 0));
		go.tag = "level";
		go.AddComponent<SpriteRenderer>();
		LevelWorldMapData icon = go.AddComponent<LevelWorldMapData>();
		icon.index = index;
		icon.name_languages = new[] { "Street " + index, "Calle " + index };
		icon.star1 = Wiring.Sprite("star1").gameObject;
		icon.star2 = Wiring.Sprite("star2").gameObject;
		icon.star3 = Wiring.Sprite("star3").gameObject;
		return icon;
	}

	void Worldmap()
	{
		Host.Scene(() =>
		{
			GameObject menu = new GameObject("LevelSelectedMenu");
			panel = menu.AddComponent<LevelSelectedData>().Wire();
			panel.star1 = Wiring.Sprite("panel-star1").gameObject;
			panel.star2 = Wiring.Sprite("panel-star2").gameObject;
			panel.star3 = Wiring.Sprite("panel-star3").gameObject;
			ShowHideMenu show = menu.AddComponent<ShowHideMenu>();
			show.blackground = Scenes.Button("Backdrop", new Vector3(0, 0, 5), 30, 20);
			show.blackground.AddComponent<SpriteRenderer>();
			Icon(3, -3); Icon(4, 0); Icon(5, 3);
		});
		Host.Step();
	}

	[Fact]
	public void ALevelOpensOnlyAfterItsPredecessorAndItsPanelShowsTheBestScoreAndStars()
	{
		StartGame();
		Control.levels[2].UpdateLevelData(800, 750, 1000, 1500, 90);
		Control.levels[3].UpdateLevelData(2500, 1000, 2000, 3000, 80);
		Worldmap();

		Host.Tap(new Vector3(3, 0, 0));
		Assert.Equal(0, Control.getCurrentLevel());

		Host.Press(new Vector3(-3, 0, 0)); Host.Step();
		Camera.main.transform.position += new Vector3(4, 0, 0); Host.Step();
		Host.Release(); Host.Step();
		Assert.Equal(0, Control.getCurrentLevel());
		Camera.main.transform.position = new Vector3(0, 0, -10);

		Host.Tap(new Vector3(-3, 0, 0));
		Assert.Equal(3, Control.getCurrentLevel());
		Assert.Equal("2500", panel.levelScore.text);
		Assert.Equal("Street 3", panel.name.text);
		Assert.True(panel.star2.GetComponent<SpriteRenderer>().enabled);
		Assert.False(panel.star3.GetComponent<SpriteRenderer>().enabled);
		Assert.False(GameObject.Find("Level5").GetComponent<LevelWorldMapData>().collide);
	}

	[Fact]
	public void StarRewardsArePaidOnceAndTheBestScoreIsKept()
	{
		StartGame();
		Level level = Control.levels[2];
		level.UpdateLevelData(1500, 1000, 2000, 3000, 50);
		Assert.True(level.RewardStar1());
		Assert.False(level.RewardStar2());
		level.UpdateLevelData(900, 1000, 2000, 3000, 40);
		Assert.Equal(1500, level.getScore());
		Assert.False(level.RewardStar1());
		level.UpdateLevelData(3100, 1000, 2000, 3000, 30);
		Assert.True(level.RewardStar2());
		Assert.True(level.RewardStar3());
		LevelScore rewards = LevelScores.getLevelScore(2);
		Assert.Equal(rewards.GetTotalLettucesToEarn(), level.getLettucesEarned());
	}

	[Fact]
	public void TheStatisticsScreenCountsStarsAndCounters()
	{
		StartGame();
		int[] stars = { 3, 2, 0, 1 };
		for (int i = 0; i < stars.Length; i++)
		{
			Control.levels[i + 1].UpdateLevelData(stars[i] * 1000, 1000, 2000, 3000, 60);
			Control.levels[i + 1].RewardStar1(); Control.levels[i + 1].RewardStar2(); Control.levels[i + 1].RewardStar3();
		}
		Control.HitTable();
		Control.guarimberoStore[2].addOneTimeCreated();
		Control.objectsOwned[4].addOneTimeCreated();
		Control.achievements.setBestRecord(900);
		Control.achievements.setBestRecord(300);
		AchievementsDataSet screen = null;
		StarsLabel label = null;
		Host.Scene(() =>
		{
			screen = Wiring.Add<AchievementsDataSet>("Achievements").Wire();
			label = Wiring.Add<StarsLabel>("StarsLabel");
			label.gameObject.AddComponent<TextMesh>();
		});
		Host.Step();
		Assert.Equal("stars_earned: 6", screen.stars.text);
		Assert.Equal("hitted_tables: 1", screen.tables.text);
		Assert.StartsWith("heroes - called: 1", screen.heroesTxt.text);
		Assert.StartsWith("objects - placed: 1", screen.objectsTxt.text);
		Assert.Equal("6/75", label.GetComponent<TextMesh>().text);
		Assert.Equal(900, Control.achievements.getBestRecord());
	}

	[Fact]
	public void TheLanguageComesFromTheDeviceWithOrWithoutGameControl()
	{
		Host.Language = SystemLanguage.Spanish;
		Language label = null;
		Host.Scene(() => { label = Wiring.Add<Language>("Label"); label.mesh = label.gameObject.AddComponent<TextMesh>(); label.english = "Play"; label.espanol = "Jugar"; });
		Host.Step();
		Assert.Equal("Jugar", label.mesh.text);

		Host.Language = SystemLanguage.French;
		StartGame();
		Assert.Equal(0, Control.language);
		Host.Scene(() => { label = Wiring.Add<Language>("Label"); label.mesh = label.gameObject.AddComponent<TextMesh>(); label.english = "Play"; label.espanol = "Jugar"; });
		Host.Step();
		Assert.Equal("Play", label.mesh.text);
	}

	[Fact]
	public void ProgressSavedByOneGameControlIsReadBackAfterASceneLoadAndARestart()
	{
		StartGame();
		Assert.Equal(0, Control.getCurrentLevel());
		Assert.True(Control.guarimberos[1].isOwned());
		Assert.False(Control.guarimberos[2].isOwned());
		Assert.Equal(-1, Control.guarimberos[0].getStoreIndex());
		Control.presentation_seen = true;
		Control.setCurrentLevel(7);
		Control.objectsGuarimba[0].setIndexObjectEquipped(3);
		Control.objectsOwned[3].addOneQuantity();
		Control.levels[6].UpdateLevelData(1200, 750, 1000, 1500, 70);
		Control.Save();

		GameControl first = Control;
		Application.LoadLevel("worldmap");
		Host.Step();
		GameControl second = StartGame();
		Host.Step();
		Assert.Same(first, Control);
		Assert.True(second == null);

		string path = Host.DataPath;
		Host.Reset();
		Host.DataPath = path;
		StartGame();
		Assert.NotSame(first, Control);
		Assert.True(Control.presentation_seen);
		Assert.Equal(7, Control.getCurrentLevel());
		Assert.Equal(3, Control.objectsGuarimba[0].getIndexObjectEquipped());
		Assert.Equal(1, Control.objectsOwned[3].getQuantity());
		Assert.Equal(1200, Control.levels[6].getScore());
		Assert.True(Control.levels[6].isCompleted());
	}
}
