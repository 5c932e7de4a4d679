/*
 * Plays levels in the test host and checks combat rules: cards for new enemy types that hold the
 * board until tapped, hero clones and a shot cooldown, stones thrown by enemies against a hero and
 * a barricade, and a tear-gas canister tapped back after a pause. Each test starts through
 * StartLevel, which readies the level with the punnorocas (store index 1) alone in the line-up,
 * builds a three-wave scene and steps once. Tests that need the board live then call ZoomDone.
 * Results are read from GameControl's store counters, Health values and objects found by their
 * clone names.
 */
using UnityEngine;
using Xunit;

// Enemy presentations, hero stats and barricades, enemies that shoot.
public class CombatTests : GameTest
{
	LevelScene level;

	void StartLevel(int number, System.Action extra = null)
	{
		PrepareLevel(number, 1);
		// extra runs inside the same scene build, after LevelScene.Build, so it can already reach
		// level; the step then runs the new scene before the test goes on.
		Host.Scene(() => { level = LevelScene.Build(3); if (extra != null) extra(); });
		Host.Step();
	}

	GameObject Card(string name)
	{
		// Each card prefab gets a 6 by 4 collider for taps and a disabled Animator; the first test
		// reads an enabled Animator as the sign that the card is on show.
		return Host.Prefab(name, card =>
		{
			card.AddComponent<BoxCollider2D>().size = new Vector2(6, 4);
			card.AddComponent<Animator>().enabled = false;
			EnemyPresentationShow show = card.AddComponent<EnemyPresentationShow>();
			EnemyPresentationControl control = card.AddComponent<EnemyPresentationControl>();
			// The card is its own presentation object, and its GUI child starts hidden.
			control.presentation_obj = card;
			show.presentationControl = control;
			show.presentation_gui = new GameObject("gui");
			show.presentation_gui.transform.SetParent(card.transform, false);
			show.presentation_gui.SetActive(false);
			Prefabs.Wire(card);
		});
	}

	void Presentations()
	{
		EnemyPresentationManager manager = new GameObject("Presentations").AddComponent<EnemyPresentationManager>();
		manager.rolitranco = Card("rolitranco-card"); manager.polizonte = Card("polizonte-card");
		manager.colectivo = Card("colectivo-card"); manager.antimotin = Card("antimotin-card");
		manager.lacramogenas = Card("lacramogenas-card"); manager.mototaisi = Card("mototaisi-card");
		manager.tanqueta = Card("tanqueta-card");
		// These come from the level built just before, so Presentations only works when passed to
		// StartLevel as its extra.
		manager.buttonsGroup = level.logic.Buttons;
		manager.pauseMenuScr = level.pauseButton.GetComponent<PauseMenu>();
	}

	/// <summary>A punnorocas walked in to the first tile of the middle lane.</summary>
	GameObject PlacedHero()
	{
		StartLevel(2);
		level.ZoomDone();
		Host.Run(1);
		// Dragging the first hero button onto tile (0, 2) places the punnorocas; the 5 s run lets
		// it walk in to the tile.
		Host.Drag(level.heroButtons[0].transform.position, LevelScene.TilePosition(0, 2));
		Host.Run(5);
		return level.tiles[0, 2].Tower;
	}

	[Fact]
	public void ANewEnemyTypeIsPresentedWithTheGamePausedUntilItsCardIsTapped()
	{
		// Level 9 instantiates the antimotin card as soon as the scene is built, before any
		// antimotin is on the board.
		StartLevel(9, Presentations);
		GameObject card = GameObject.Find("antimotin-card(Clone)");
		Assert.NotNull(card);
		level.ZoomDone();
		// A rolitranco spawned while the card is up shows that other enemies are held still too.
		GameObject enemy = (GameObject)Object.Instantiate(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO), new Vector3(6, 0.8f, -5), Quaternion.identity);
		Host.Run(1);
		Assert.True(card.GetComponent<Animator>().enabled);
		Assert.False(enemy.GetComponent<EnemyMove>().enabled);
		// card == null relies on the engine's comparison, which is true for a destroyed object
		// although the C# reference remains.
		Host.Tap(card.transform.position + new Vector3(0, 0, 0));
		Assert.True(card == null);
		Assert.True(enemy.GetComponent<EnemyMove>().enabled);

		// The second half starts a fresh engine to check that level 2 shows no rolitranco card.
		Host.Reset(); Scenes.ProjectSettings();
		StartLevel(2, Presentations);
		Assert.Null(GameObject.Find("rolitranco-card(Clone)"));
	}

	[Fact]
	public void HeroStatsApplyOnlyToTheirOwnClones()
	{
		StartLevel(2);
		GameObject mole = (GameObject)Object.Instantiate(Resources.Load<GameObject>("prefabs/guarimberos/mole"), Vector3.zero, Quaternion.identity);
		GameObject copy = (GameObject)Object.Instantiate(mole, Vector3.zero, Quaternion.identity);
		// Two frames after cloning the placed mole, the original keeps 1200 health and the copy
		// has been destroyed.
		Host.Step(); Host.Step();
		Assert.Equal(1200, mole.GetComponent<Health>().getHealth());
		Assert.True(copy == null);

		// A resortero waits its shot cooldown between two shots.
		GameObject resortero = (GameObject)Object.Instantiate(Resources.Load<GameObject>("prefabs/guarimberos/resortero"), new Vector3(-2, Prefabs.Lanes[2], -5), Quaternion.identity);
		// The resortero is put straight on the board at x -2 instead of walking in, and its
		// movement position is set to the same value.
		resortero.GetComponent<GuarimberoMovement>().position = -2;
		GameObject enemy = (GameObject)Object.Instantiate(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.ROLITRANCO), new Vector3(3, Prefabs.Lanes[2], -5), Quaternion.identity);
		// The enemy is held still 5 units to the right in the same lane; in 3 s store entry 2
		// records a single shot, so the cooldown keeps out a second.
		enemy.GetComponent<EnemyMove>().enabled = false;
		Host.Run(3);
		Assert.Equal(1, Control.guarimberoStore[2].getShootsGiven());
	}

	[Fact]
	public void AShootingEnemyFiresAtADefenderWithinTenUnitsToItsLeft()
	{
		GameObject hero = PlacedHero();
		GameObject enemy = (GameObject)Object.Instantiate(EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE), new Vector3(6.9f, Prefabs.Lanes[2], -5), Quaternion.identity);
		// The hero's own Shoot is off so the polizonte survives to shoot.
		hero.GetComponent<Shoot>().enabled = false;
		// Stops at the first stone or once the enemy passes x 0, within 30 * 200 steps; the next
		// assert shows the stone came while the enemy was still on the right.
		Assert.True(Host.RunUntil(() => GameObject.Find("stone(Clone)") != null || enemy.transform.position.x < 0, 30 * 200));
		Assert.True(enemy.transform.position.x > 0);
		// 275 is the punnorocas' full health, as the next test's 275 - 20 shows, so any drop means
		// a stone struck.
		Assert.True(Host.RunUntil(() => hero.GetComponent<Health>().getHealth() < 275, 30 * 10));
	}

	[Fact]
	public void AStoneHurtsAPlacedHeroOnceAndACaucho1StopsAboutAQuarterOfTheStones()
	{
		GameObject hero = PlacedHero();
		GameObject stone = EnemiesSet.control.getEnemy(EnemiesSet.Enemy.POLIZONTE).GetComponent<EnemyShoot>().projectile;
		Object.Instantiate(stone, hero.transform.position + new Vector3(2, 0, 0), Quaternion.identity);
		Host.Run(1);
		// One stone takes 20, so 275 becomes 255, compared to three decimals.
		Assert.Equal(275 - 20, hero.GetComponent<Health>().getHealth(), 3);

		// A fixed seed makes the caucho's random stops come out the same in every run.
		Random.seed = 7;
		Vector3 at = LevelScene.TilePosition(2, 4);
		GameObject caucho = (GameObject)Object.Instantiate(Resources.Load<GameObject>("prefabs/objects/caucho1"), at, Quaternion.identity);
		Host.Step();
		GameObject[] stones = new GameObject[120];
		for (int i = 0; i < stones.Length; i++) stones[i] = (GameObject)Object.Instantiate(stone, at + new Vector3(3, 0, 0), Quaternion.identity);
		Host.Run(1);
		int stopped = 0, flown = 0;
		// A stone counts as stopped when destroyed and as flown once it is more than a unit left
		// of the caucho; a sum of 120 shows none stayed stuck in between.
		foreach (GameObject s in stones) if (s == null) stopped++; else if (s.transform.position.x < at.x - 1) flown++;
		Assert.Equal(120, stopped + flown);
		// A quarter of 120 is 30; 15 to 45 leaves room for the random draws.
		Assert.InRange(stopped, 15, 45);
		// Each stopped stone costs 20 health: 30 stopped would leave 1150 - 600 = 550.
		Assert.Equal(1150 - 20 * stopped, caucho.GetComponent<Health>().getHealth(), 3);
	}

	[Fact]
	public void ATearGasCanisterCanStillBeThrownBackAfterAPause()
	{
		StartLevel(2);
		level.ZoomDone();
		// The canister is assembled by hand: tag, Animator, AudioSource, flight and tear-gas
		// behaviours, sprite, smoke, and a return clip whose event is MoveToReturn.
		GameObject can = Scenes.Button("gas", new Vector3(0, 0.8f, -5), 1, 1);
		can.tag = "Projectile";
		can.AddComponent<Animator>();
		can.AddComponent<AudioSource>();
		ProyectileFly fly = can.AddComponent<ProyectileFly>();
		LacrimogenaBehavior gas = can.AddComponent<LacrimogenaBehavior>();
		gas.lifetime = 30;
		gas.orderSortingLayer1 = 1; gas.orderSortingLayer2 = 2;
		gas.sprite = can.AddComponent<SpriteRenderer>();
		gas.smoke = new GameObject("smoke").AddComponent<ParticleSystem>();
		Prefabs.Wire(can);
		can.AddComponent<Clips>().Add("return", 1, 0.5f, 0.4f, "MoveToReturn");
		Host.Step();
		// LacrimogenaCollide is called directly, so no flight or collision is needed to make the
		// canister land.
		gas.LacrimogenaCollide(6, 10, fly);
		Host.Run(1);

		// Pausing and continuing before the taps checks that the pause leaves the canister
		// tappable.
		Host.Tap(level.pauseButton);
		Host.Run(1);
		Host.Tap(GameObject.Find("Continue").transform.position);
		Host.Run(1);
		Animator animator = can.GetComponent<Animator>();
		// At most 60 taps keep the loop finite; it stops as soon as the return flag is set.
		for (int i = 0; i < 60 && !animator.GetBool("return"); i++) Host.Tap(can);
		Assert.True(animator.GetBool("return"));
		Host.Run(1);
		// Once returning, the canister moves right, past x 0.5 from its start at 0.
		Assert.True(can.transform.position.x > 0.5f);
	}
}
