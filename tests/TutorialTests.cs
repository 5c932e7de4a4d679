/*
 * Plays the opening stages of the tutorial level and checks how each page advances. StartTutorial
 * builds a three-lane level scene, wires a GameTutorial to its hero, item and retire buttons and
 * to the column-1 tiles, and leaves the tutorial object inactive. It swaps the level's zoom for a
 * ZoomInTutorial that holds the tutorial, then fires ZoomDone so the tutorial starts. The test
 * then moves through four steps: the tutorial button, placing a hero, tapping its food, and
 * retiring the hero.
 */
using UnityEngine;
using Xunit;

// The tutorial level, its first stages, with the level scene's buttons and tiles.
public class TutorialTests : GameTest
{
	LevelScene level;
	GameTutorial tutorial;
	/// <summary>
	/// The clips are checked by reference, so each page's audio must be one of these exact
	/// instances.
	/// </summary>
	AudioClip first = new AudioClip("talk1", 1), second = new AudioClip("talk2", 1);

	void StartTutorial()
	{
		PrepareLevel(0, 0);
		Host.Scene(() =>
		{
			level = LevelScene.Build(3);
			GameObject go = new GameObject("Tutorial");
			go.AddComponent<Animator>();
			go.AddComponent<AudioSource>();
			go.AddComponent<CapitanTutorialDialog>();
			tutorial = go.AddComponent<GameTutorial>();
			tutorial.gamelogic = level.logic;
			tutorial.hand = new GameObject("Hand").AddComponent<HandTutorial>();
			tutorial.hand.gameObject.AddComponent<Animator>();
			tutorial.hand.tscr = tutorial;
			tutorial.hand.sprite = tutorial.hand.gameObject.AddComponent<SpriteRenderer>();
			Prefabs.Wire(tutorial.hand.gameObject);
			tutorial.guarimbero1 = level.heroButtons[0].GetComponent<SpriteRenderer>();
			tutorial.guarimbero2 = level.heroButtons[1].GetComponent<SpriteRenderer>();
			tutorial.object1 = level.itemButtons[0].GetComponent<SpriteRenderer>();
			tutorial.retire = level.retireButton.AddComponent<SpriteRenderer>();
			level.retireButton.AddComponent<ButtonGameTutorial>().tutorial = tutorial;
			tutorial.tiles_guarimberos = new SpriteRenderer[5];
			// Lane tiles come from column 1, the column the test later places the hero in.
			for (int lane = 0; lane < 5; lane++) tutorial.tiles_guarimberos[lane] = level.tiles[1, lane].GetComponent<SpriteRenderer>();
			tutorial.energy = GameObject.Find("EnergyLabel");
			tutorial.button = Scenes.Button("TutorialButton", new Vector3(0, -4.3f, -12), 3, 1);
			tutorial.button.AddComponent<ButtonGameTutorial>().tutorial = tutorial;
			tutorial.talkingClips = new[] { first, second };
			Prefabs.Wire(go);
			// The tutorial starts inactive and is handed to ZoomInTutorial. It appears only after
			// the zoom reports it is done.
			go.SetActive(false);
			// The tutorial's intro: ZoomInTutorial instead of ZoomIn, and GameLogic stays off.
			Object.Destroy(level.zoom.gameObject);
			ZoomInTutorial zoom = new GameObject("ZoomInTutorial").AddComponent<ZoomInTutorial>();
			zoom.tutorial = go;
			zoom.background = level.zoom.background;
			zoom.gamelogic = level.logic;
			zoom.tileholder = level.zoom.tileholder;
		});
		Host.Step();
		// ZoomDone is fired by hand, and one more step lets the tutorial's first page be shown.
		Host.Fire(GameObject.Find("ZoomInTutorial"), "ZoomDone");
		Host.Step();
	}

	[Fact]
	public void TheStepsAdvanceByTheButtonThePlacedHeroItsFoodAndTheRetireButton()
	{
		StartTutorial();
		Assert.Equal("Hi! I'll teach", tutorial.mesh1.text);
		// GameLogic stays disabled while the tutorial is on its first page.
		Assert.False(level.logic.enabled);
		Assert.Same(first, tutorial.talkingAudio.clip);
		Host.Tap(tutorial.button);
		Assert.StartsWith("Touch and drag", tutorial.mesh1.text);
		Assert.Same(second, tutorial.talkingAudio.clip);

		Host.Run(0.5f);
		Host.Drag(level.heroButtons[0].transform.position, LevelScene.TilePosition(1, 2));
		// Waits up to 300 steps for a food object that carries IncomeGameTutorial, since ordinary
		// food does not advance the page.
		Assert.True(Host.RunUntil(() => GameObject.Find("IncomeShoot(Clone)") != null && GameObject.Find("IncomeShoot(Clone)").GetComponent<IncomeGameTutorial>() != null, 30 * 10));
		GameObject food = GameObject.Find("IncomeShoot(Clone)");
		Host.Tap(food);
		string page3 = tutorial.mesh1.text + tutorial.mesh2.text;

		// Retire without a selection: the page stays and the next press tries again.
		Host.Tap(level.retireButton);
		Assert.Equal(page3, tutorial.mesh1.text + tutorial.mesh2.text);
		Assert.True(level.tiles[1, 2].isTaken);
		// Selecting the placed hero's tile lets the next retire press act.
		Host.Tap(LevelScene.TilePosition(1, 2));
		int energy = level.energy.energy;
		Host.Tap(level.retireButton);
		Assert.NotEqual(page3, tutorial.mesh1.text + tutorial.mesh2.text);
		// Retiring the hero returns 35 energy and moves to the next page.
		Assert.Equal(energy + 35, level.energy.energy);
		// The tile is marked free only after another step.
		Host.Step();
		Assert.False(level.tiles[1, 2].isTaken);
	}
}
