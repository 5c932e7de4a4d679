/*
 * Builds campaign levels in the test host and plays them through taps, drags and timed runs,
 * checking placement, food, shooting, enemy walks, withdrawal, pause, restart, waves and the win
 * and lose menus. StartLevel puts the cacerola in slot 0 and the punnorocas in slot 1, builds the
 * scene with the given number of waves, ends the zoom and runs one second, so every test starts
 * with the board live and a second already on the clock. Place drags a hero button onto a tile,
 * and Spawn instantiates an enemy prefab on a lane. Results are read from the level's energy and
 * tiles, GameControl's counters and the store balance.
 */
using UnityEngine;
using Xunit;

// A campaign level built as its scene holds it (example/LevelScene.cs).
public class LevelTests : GameTest
{
	LevelScene level;

	void StartLevel(int number, int waves, System.Action extra = null)
	{
		PrepareLevel(number, 0, 1);
		Host.Scene(() => { level = LevelScene.Build(waves); if (extra != null) extra(); });
		Host.Step();
		level.ZoomDone();
		Host.Run(1);
	}

	bool Place(int slot, int column, int lane)
	{
		int before = level.energy.energy;
		Host.Drag(level.heroButtons[slot].transform.position, LevelScene.TilePosition(column, lane));
		// Success is read from a change in energy, since a placed hero costs food; a drag that
		// places something free, such as a stocked object, would still return false.
		return level.energy.energy != before;
	}

	GameObject Spawn(EnemiesSet.Enemy enemy, float x, int lane)
	{
		GameObject prefab = EnemiesSet.control.getEnemy(enemy);
		// Enemies stand at z -5 on the y of their lane.
		return (GameObject)Object.Instantiate(prefab, new Vector3(x, Prefabs.Lanes[lane], -5), Quaternion.identity);
	}

	GameObject UnitOn(int column, int lane) { return level.tiles[column, lane].Tower; }

	[Fact]
	public void TheIntroStartsTheLevelAndTheTitleFades()
	{
		// The language is set before the scene is built, so LevelName picks the Spanish title.
		Host.Language = SystemLanguage.Spanish;
		TextMesh title = null;
		StartLevel(5, 3, () =>
		{
			title = new GameObject("LevelName").AddComponent<TextMesh>();
			Prefabs.Wire(title.gameObject.AddComponent<LevelName>().gameObject);
		});
		Assert.True(level.logic.enabled);
		Assert.True(level.logic.Buttons.activeSelf);
		Assert.True(level.zoom.tileholder.activeSelf);
		Assert.Equal("Nivel 5", title.text);
		// The title is still there 6 s in (1 from StartLevel plus 5) and gone by 8 s.
		Host.Run(5);
		Assert.True(title != null);
		Host.Run(2);
		Assert.True(title == null);
	}

	[Fact]
	public void AHeroIsPlacedOnAFreeTileForItsFoodAndItsButtonCoolsDown()
	{
		StartLevel(2, 3);
		// The cacerola costs 70 food, as PrepareLevel sets, so 100 leaves 30.
		level.energy.energy = 100;
		Assert.True(Place(0, 1, 2));
		Assert.Equal(30, level.energy.energy);
		GameObject cacerola = UnitOn(1, 2);
		// It starts left of x -9 and walks in; 4 s bring it to column 1.
		Assert.True(cacerola.transform.position.x < -9);
		Host.Run(4);
		Assert.Equal(LevelScene.Columns[1], cacerola.transform.position.x, 2);
		Assert.Equal(1, Control.guarimberoStore[0].getTimesCreated());
		Assert.Equal(70, Control.achievements.getFoodConsumed());

		// Too little food: nothing placed, the energy shows "left"; a taken tile refuses too.
		level.energy.energy = 150;
		// Waiting 5 s outlasts the cooldown of 5 set in PrepareLevel, so the refusals below come
		// from the taken tile and the food, not from the button.
		Host.Run(5);
		Assert.False(Place(0, 1, 2));
		level.energy.energy = 50;
		// Slot 1 is the punnorocas at 100 food, more than the 50 on hand.
		Assert.False(Place(1, 0, 0));
		Assert.True(level.energy.anim.GetBool("left"));
		Assert.Null(UnitOn(0, 0));
	}

	[Fact]
	public void AnObjectIsPlacedFromItsStockUntilItRunsOut()
	{
		// GameControl is made here, before StartLevel, so its equipped object and stock can be
		// set; PrepareLevel only creates one when none exists.
		Host.Scene(() => new GameObject("GameControl").AddComponent<GameControl>());
		Control.objectsGuarimba[0].setIndexObjectEquipped(0);
		Control.objectsOwned[0].addOneQuantity();
		StartLevel(2, 3);
		int energy = level.energy.energy;
		// Host.Drag is used instead of Place because an object costs no energy, as the next
		// asserts show.
		Host.Drag(level.itemButtons[0].transform.position, LevelScene.TilePosition(0, 1));
		Assert.Equal("tronco1(Clone)", UnitOn(0, 1).name);
		Assert.Equal(energy, level.energy.energy);
		Assert.Equal(0, Control.objectsOwned[0].getQuantity());
		Assert.Equal("inactive", level.itemButtons[0].render.material.name);
		// With the stock at 0, a second drag places nothing.
		Host.Drag(level.itemButtons[0].transform.position, LevelScene.TilePosition(0, 3));
		Assert.Null(UnitOn(0, 3));
		Host.Step();
		// After a frame the trunk shows its 375 health.
		Assert.Equal(375, UnitOn(0, 1).GetComponent<Health>().getHealth());
	}

	[Fact]
	public void NextGoesToTheFollowingLevelOrToTheEndingAfterTheLast()
	{
		// Level 23 goes on to 24 through the loading scene.
		StartLevel(23, 5);
		GameObject next = null;
		System.Action menu = () =>
		{
			next = Scenes.Button("Next", new Vector3(0, -3, -12), 2, 1);
			next.AddComponent<LoadNextLevel>();
			LastLevelCompleted last = next.AddComponent<LastLevelCompleted>();
			last.nextBtn = next;
			last.nextBtnAnim = next.AddComponent<Animator>();
			last.homeBtn = new GameObject("Home"); last.mapBtn = new GameObject("Map"); last.restartBtn = new GameObject("Restart");
		};
		Host.Scene(menu);
		Host.Step();
		Host.Tap(next);
		Assert.Equal(24, Control.getCurrentLevel());
		Assert.Equal("loading", Application.loadedLevelName);

		// At level 24 the menu is rebuilt in a new scene with a camera; Home can no longer be
		// found, and Next loads the ending and leaves the level at 24.
		Host.Scene(() => { Scenes.MainCamera(); menu(); });
		Host.Step();
		Assert.Null(GameObject.Find("Home"));
		Host.Tap(next);
		Assert.Equal("ending", Application.loadedLevelName);
		Assert.Equal(24, Control.getCurrentLevel());
	}

	[Fact]
	public void FoodComesEveryTenSecondsAndATapOrAKillAddsEnergy()
	{
		StartLevel(2, 3);
		level.energy.energy = 70;
		// All 70 go to the cacerola, so energy starts from 0 and each gain below reads directly.
		Place(0, 0, 2);
		Host.Run(4);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Income"));
		// One food item appears between 4 and 13 s after placing, and a tap on it gives 25.
		Host.Run(9);
		GameObject food = Assert.Single(GameObject.FindGameObjectsWithTag("Income"));
		Host.Tap(food.transform.position);
		Assert.Equal(25, level.energy.energy);
		Assert.Equal(25, Control.achievements.getFoodCreated());

		GameObject enemy = Spawn(EnemiesSet.Enemy.ROLITRANCO, 5, 0);
		Host.Step();
		// 400 damage defeats a rolitranco; the kill adds another 25, making 50, and sets its
		// animator state to 3.
		enemy.GetComponent<Health>().ReceiveDamage(400);
		Assert.Equal(50, level.energy.energy);
		Assert.Equal(3, enemy.GetComponent<Animator>().GetInteger("state"));
	}

	[Fact]
	public void AShooterFiresAtAnEnemyInItsLaneAtItsCooldown()
	{
		StartLevel(2, 3);
		level.energy.energy = 200;
		// The punnorocas costs 100, leaving 100 for the second placement below.
		Place(1, 2, 1);
		// Walking in, the hero crosses its lane's bridge: the bridge opens, the hero goes up and down.
		GameObject hero = UnitOn(2, 1);
		// Bridge numbers run one above the lane: lane 1 crosses Bridge2, and lane 4 in the
		// withdrawal test crosses Bridge5.
		Animator bridge = GameObject.Find("Bridge2").GetComponent<Animator>();
		float lane = hero.transform.position.y, rise = 0;
		bool opened = false;
		// Over 120 steps the hero walks in, while the loop tracks its highest rise over the lane's
		// y and whether the bridge opened at any step.
		for (int i = 0; i < 120; i++)
		{
			Host.Step();
			rise = System.Math.Max(rise, hero.transform.position.y - lane);
			opened |= bridge.GetBool("open");
		}
		Assert.True(opened);
		Assert.InRange(rise, 0.3f, 0.5f);
		Assert.Equal(lane, hero.transform.position.y, 3);
		Assert.False(bridge.GetBool("open"));
		GameObject enemy = Spawn(EnemiesSet.Enemy.ROLITRANCO, LevelScene.Columns[2] + 5, 1);
		enemy.GetComponent<EnemyMove>().enabled = false;
		Host.Run(1);
		// Shot counts: one by 1 s, still one at 4.5 s, two by 5.5 s, so the second shot comes
		// between 4.5 and 5.5 s after the enemy appears.
		Assert.Equal(1, Control.guarimberoStore[1].getShootsGiven());
		Host.Run(3.5f);
		Assert.Equal(1, Control.guarimberoStore[1].getShootsGiven());
		Host.Run(1);
		Assert.Equal(2, Control.guarimberoStore[1].getShootsGiven());
		Host.Run(1);
		// 380 is the rolitranco's full health: in the health-bar test, 190 damage gives half a
		// bar.
		Assert.True(enemy.GetComponent<Health>().getHealth() < 380);

		// A hero walking in stops while an enemy stands in its way.
		GameObject blocker = Spawn(EnemiesSet.Enemy.ROLITRANCO, LevelScene.Columns[1], 3);
		blocker.GetComponent<EnemyMove>().enabled = false;
		Place(1, 2, 3);
		Host.Run(3);
		Assert.False(UnitOn(2, 3).GetComponent<GuarimberoMovement>().move);
		Assert.True(UnitOn(2, 3).transform.position.x < LevelScene.Columns[1]);
	}

	[Fact]
	public void EnemiesWalkInHitTheFirstHeroAndAKilledHeroFreesItsTile()
	{
		StartLevel(2, 3);
		level.energy.energy = 70;
		Place(0, 2, 3);
		Host.Run(4);
		GameObject enemy = Spawn(EnemiesSet.Enemy.ROLITRANCO, 9, 3);
		Host.Run(0.5f);
		// Just after spawning, the enemy's collider is off; it turns on later as the enemy walks
		// in.
		Assert.False(enemy.collider2D.enabled);
		Assert.True(Host.RunUntil(() => enemy.collider2D.enabled, 30 * 60));
		GameObject hero = UnitOn(2, 3);
		// State 2 is reached with the enemy still right of the hero, so it stops at the first hero
		// instead of passing it.
		Assert.True(Host.RunUntil(() => enemy.GetComponent<Animator>().GetInteger("state") == 2, 30 * 120));
		Assert.True(enemy.transform.position.x > hero.transform.position.x);
		// The Health component goes before the object itself, which is checked destroyed 5 s
		// later; in between, the tile is freed and the hero counted as tired.
		Assert.True(Host.RunUntil(() => hero.GetComponent<Health>() == null, 30 * 30));
		Host.Step();
		Assert.False(level.tiles[2, 3].isTaken);
		Assert.Equal(1, Control.guarimberoStore[0].getTimesTired());
		Host.Run(5);
		Assert.True(hero == null);
	}

	[Fact]
	public void ADefeatedEnemyWalksOffAndIsDestroyedPastTheEdge()
	{
		StartLevel(2, 3);
		GameObject enemy = Spawn(EnemiesSet.Enemy.ROLITRANCO, 0, 2);
		Host.Step();
		// Defeated at x 0, the enemy turns round (negative x scale) and walks right, off the
		// board.
		enemy.GetComponent<Health>().ReceiveDamage(400);
		Host.Run(3);
		Assert.True(enemy.transform.position.x > 0);
		Assert.True(enemy.transform.localScale.x < 0);
		Assert.True(Host.RunUntil(() => enemy == null, 30 * 30));
		Assert.Equal(1, Control.achievements.total_enemies_tired());
	}

	[Fact]
	public void ALightHitTiltsAnEnemyALittleAndADefeatedTankDrivesOffUnmirrored()
	{
		StartLevel(2, 3);
		GameObject enemy = Spawn(EnemiesSet.Enemy.ROLITRANCO, 3, 2);
		enemy.GetComponent<EnemyMove>().enabled = false;
		Host.Step();
		enemy.GetComponent<Health>().ReceiveDamage(5);
		// eulerAngles.z lies in [0, 360), so a small clockwise tilt reads just under 360; -5
		// degrees reads as 355.
		float tilt = enemy.transform.eulerAngles.z;
		Assert.True(tilt > 350 && tilt < 360, "tilt " + tilt);

		GameObject tank = Spawn(EnemiesSet.Enemy.TANQUETA, 0, 1);
		Host.Step();
		// 6000 damage defeats the tank; its x scale stays positive, and it is still there past x
		// 13.
		tank.GetComponent<Health>().ReceiveDamage(6000);
		Host.Run(1);
		Assert.True(tank.transform.localScale.x > 0);
		Assert.True(Host.RunUntil(() => tank == null || tank.transform.position.x > 13, 30 * 30));
		Assert.True(tank != null);
	}

	[Fact]
	public void ASelectedHeroIsWithdrawnForHalfItsPriceByHealth()
	{
		StartLevel(2, 3);
		// 100 pays exactly for the punnorocas, leaving 0.
		level.energy.energy = 100;
		Place(1, 1, 4);
		Host.Run(4);
		GameObject hero = UnitOn(1, 4);
		RetireGuarimbero retire = level.retireButton.GetComponent<RetireGuarimbero>();
		// A tap on the hero selects its tile; a tap on the tile itself deselects it.
		Host.Tap(hero.transform.position);
		Assert.Same(level.tiles[1, 4], retire.getSelectedTile());
		Host.Tap(LevelScene.TilePosition(1, 4));
		Assert.Null(retire.getSelectedTile());

		// Nothing selected: the retire button does nothing.
		Host.Tap(level.retireButton);
		Assert.NotNull(hero.GetComponent<Health>());
		Host.Tap(LevelScene.TilePosition(1, 4));
		// With half of 275 health left, the refund is half the price of 100 scaled by health: 100
		// / 2 × 137.5 / 275 = 25.
		hero.GetComponent<Health>().ReceiveDamage(275 / 2f);
		Host.Tap(level.retireButton);
		Assert.Equal(25, level.energy.energy);
		Assert.False(level.tiles[1, 4].isTaken);
		Assert.Equal(1, Control.achievements.total_guarimberos_retired());
		// It goes back over its lane's bridge, which closes once it has gone.
		float lane = hero.transform.position.y, rise = 0;
		// Steps until the hero is destroyed or 30 * 20 steps pass, tracking its highest rise over
		// the lane.
		for (int i = 0; i < 30 * 20 && hero != null; i++) { rise = System.Math.Max(rise, hero.transform.position.y - lane); Host.Step(); }
		Assert.True(hero == null);
		Assert.InRange(rise, 0.3f, 0.5f);
		Assert.False(GameObject.Find("Bridge5").GetComponent<Animator>().GetBool("open"));
	}

	[Fact]
	public void AnEnemyHealthBarFollowsTheTappedEnemyAndItsColour()
	{
		StartLevel(2, 3);
		// The fill is the scaled part of the enemy health bar, found through the Popular object.
		GameObject fill = GameObject.Find("Popular").GetComponent<Popular>().energybarEnemy.GetComponent<EnergyBar>().energy;
		GameObject enemy = Spawn(EnemiesSet.Enemy.ROLITRANCO, LevelScene.Columns[0], 0);
		enemy.GetComponent<EnemyMove>().enabled = false;
		Host.Step();
		// 190 of the rolitranco's 380 is half, so the fill's x scale becomes 0.5.
		enemy.GetComponent<Health>().ReceiveDamage(190);
		// The collider is switched on by hand, since a newly spawned enemy has it off and the tap
		// needs it.
		enemy.collider2D.enabled = true;
		Host.Tap(enemy);
		Host.Step();
		Assert.Equal(0.5f, fill.transform.localScale.x, 2);
		// Colours are compared as strings, which round to three decimals; at half health, green is
		// 0.5 / 0.7, about 0.714.
		Assert.Equal(new Color(1, 0.5f / 0.7f, 0, 1).ToString(), fill.GetComponent<SpriteRenderer>().color.ToString());
	}

	[Fact]
	public void ALevelIsWonWhenEveryEnemyIsBackAndTheMenuPaysOnce()
	{
		StartLevel(2, 3);
		// Two enemies in total, each given a lifetime and a retire, so the logic counts every
		// enemy as back and shows the win menu.
		level.logic.setTotalEnemies(2);
		level.logic.addEnemyLifeTime(8); level.logic.addEnemyRetired(10);
		level.logic.addEnemyLifeTime(12); level.logic.addEnemyRetired(14);
		Assert.True(Host.RunUntil(() => GameObject.Find("WinMenu(Clone)") != null, 30 * 5));
		Stars stars = GameObject.Find("WinMenu(Clone)").GetComponent<Stars>();
		Host.Run(3);
		// Average lifetime 10 s: 1000·15/10 = 1500, the three-star score of level 2.
		Assert.Equal(1500, stars.getScore());
		Assert.Equal("144", stars.coinsMesh.text);
		int lettuces = LevelScores.getLevelScore(2).GetTotalLettucesToEarn();
		Assert.Equal(lettuces.ToString(), stars.lettucesMesh.text);
		// The label counts the stars just paid.
		Assert.Equal(lettuces + "/" + lettuces, stars.GetComponentInChildren<LevelLettucesEarned>().lettucesEarnedTxt.text);
		// StarsAwarded is fired by hand, standing in for the win menu's animation event.
		Host.Fire(stars.gameObject, "StarsAwarded");
		Assert.Equal(3, stars.anim.GetInteger("stars"));
		Assert.True(Control.levels[2].isCompleted());
		Assert.Equal(144, StoreBalance("currency_coin"));
		Assert.False(level.logic.Buttons.activeSelf);
	}

	[Fact]
	public void TheWavesOfLevelOneRunToAWinWithAShooterOnEveryLaneAndToALossWithout()
	{
		StartLevel(1, 3);
		// 500 energy pays for five punnorocas at 100 each; 5.5 s between drags outlasts the 5 s
		// cooldown.
		level.energy.energy = 500;
		for (int lane = 0; lane < 5; lane++)
		{
			Assert.True(Place(1, 2, lane));
			Host.Run(5.5f);
		}
		Assert.True(Host.RunUntil(() => GameObject.Find("WinMenu(Clone)") != null, 30 * 300));
		Host.Step();
		Stars stars = GameObject.Find("WinMenu(Clone)").GetComponent<Stars>();
		Assert.Equal(4, Control.achievements.total_enemies_tired());
		// Coins are the score's share of 110 plus 10 per defeated enemy: a score of 1500 would
		// give 110 + 40 = 150.
		int coins = (int)(stars.getScore() / 1500f * 110) + 4 * 10;
		Assert.Equal(coins, StoreBalance("currency_coin"));
		Assert.True(Control.levels[1].isCompleted());

		string path = Host.DataPath;
		// The data folder is kept across Host.Reset, and this second run places no heroes.
		Host.Reset(); Host.DataPath = path; Scenes.ProjectSettings();
		StartLevel(1, 3);
		Assert.True(Host.RunUntil(() => GameObject.Find("LoseMenu(Clone)") != null, 30 * 400));
		Host.Step();
		// Two enemies of the third wave are out when the level is lost.
		Assert.True(level.waves[2].getNumOut() == 2);
		Assert.Equal("0", GameObject.Find("LoseMenu(Clone)").GetComponent<LoseMenuControl>().coinsEarnedTxt.text);
		// The loss pays 0, so the balance still equals the win's coins.
		Assert.Equal(coins, StoreBalance("currency_coin"));
	}

	static int StoreBalance(string id) { return Soomla.Store.StoreInventory.GetItemBalance(id); }

	[Fact]
	public void ALevelIsLostWhenTheHouseFallsAndTheMenuPaysTheKills()
	{
		StartLevel(2, 3);
		for (int i = 0; i < 3; i++)
		{
			GameObject enemy = Spawn(EnemiesSet.Enemy.ROLITRANCO, 0, i);
			Host.Step();
			enemy.GetComponent<Health>().ReceiveDamage(400);
		}
		// 1000 damage brings the house down.
		level.house.GetComponent<Health>().ReceiveDamage(1000);
		Assert.True(Host.RunUntil(() => GameObject.Find("LoseMenu(Clone)") != null, 30 * 5));
		Host.Step();
		// Three kills at 10 coins each make 30.
		Assert.Equal("30", GameObject.Find("LoseMenu(Clone)").GetComponent<LoseMenuControl>().coinsEarnedTxt.text);
		Assert.Equal(30, StoreBalance("currency_coin"));
		Assert.Null(GameObject.Find("WinMenu(Clone)"));
	}

	[Fact]
	public void APauseFreezesTheBoardAndShiftsEnemyLifetimes()
	{
		StartLevel(2, 3);
		GameObject enemy = Spawn(EnemiesSet.Enemy.ROLITRANCO, 6, 2);
		Host.Run(2);
		// The enemy's recorded start time, which the pause should push back.
		float start = enemy.GetComponent<EnemyStats>().getStartTime();
		Host.Tap(level.pauseButton);
		Assert.True(level.pauseButton.GetComponent<PauseMenu>().paused);
		Assert.False(enemy.GetComponent<EnemyMove>().enabled);
		Vector3 frozen = enemy.transform.position;
		level.energy.energy = 100;
		// Placing is refused while paused.
		Assert.False(Place(1, 0, 1));
		Host.Run(12);
		Assert.Equal(frozen.x, enemy.transform.position.x, 3);
		Host.Tap(GameObject.Find("Continue").transform.position);
		Assert.True(enemy.GetComponent<EnemyMove>().enabled);
		// After a 12 s pause the start time is 12 s later, compared to whole seconds, so the pause
		// does not count toward the enemy's lifetime.
		Assert.Equal(start + 12, enemy.GetComponent<EnemyStats>().getStartTime(), 0);

		// An enemy beaten in the frame of a pause stands still while paused and walks off after it.
		enemy.GetComponent<Health>().ReceiveDamage(400);
		Host.Tap(level.pauseButton);
		frozen = enemy.transform.position;
		Host.Run(2);
		Assert.Equal(frozen.x, enemy.transform.position.x, 3);
		Host.Tap(GameObject.Find("Continue").transform.position);
		Host.Run(2);
		Assert.True(enemy.transform.position.x > frozen.x + 1);
	}

	[Fact]
	public void ARestartClearsTheBoardAndRestoresTheStartingEnergy()
	{
		StartLevel(2, 3);
		Place(0, 0, 0);
		Spawn(EnemiesSet.Enemy.ROLITRANCO, 6, 2);
		Host.Run(17);
		Host.Tap(level.pauseButton);
		Host.Tap(GameObject.Find("Restart").transform.position);
		Host.Step();
		// A restart resets energy to the same StartEnergy a fresh level begins with.
		Assert.Equal(LevelScene.StartEnergy, level.energy.energy);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Guarimbero"));
		Assert.False(level.tiles[0, 0].isTaken);
		Assert.Equal(0, level.waves[0].getNumOut());
		Assert.False(level.pauseButton.GetComponent<PauseMenu>().paused);
	}

	[Fact]
	public void TheWavesOfTheLevelDataRunInTurnAndTheTimerSumsThem()
	{
		EnemyTimer timer = null;
		StartLevel(3, 3, () =>
		{
			GameObject go = new GameObject("EnemyTimer");
			timer = go.AddComponent<EnemyTimer>();
			timer.sp1 = Wiring.Sprite("bar1"); timer.sp1.sprite = new Sprite("bar", 10, 1);
			timer.sp2 = Wiring.Sprite("bar2");
			timer.boss1 = Wiring.Sprite("boss1"); timer.boss2 = Wiring.Sprite("boss2");
			timer.timer = new GameObject("marker");
			timer.gamelogic = level.logic;
			timer.bosses = go.AddComponent<TableBossLevel>();
		});
		// Level 3's data gives 8 enemies over three waves lasting 81 s in sum.
		Assert.Equal(8, level.logic.getTotalEnemies());
		Assert.Equal(81, level.waves[0].WaveDuration() + level.waves[1].WaveDuration() + level.waves[2].WaveDuration());
		Host.Run(50.5f);
		// The marker moves from x 5 across 10 units in 101 s: at 51.5 s (1 s from StartLevel plus
		// 50.5) it sits at 5 - 51.5 / 101 × 10, about -0.10.
		Assert.Equal(5 - 51.5f / 101 * 10, timer.timer.transform.position.x, 1);
		Assert.Equal(2, level.waves[0].getNumOut());
		Assert.Equal(2, level.waves[1].getNumOut());
		Assert.Equal(0, level.waves[2].getNumOut());
		// 32 more seconds bring wave 2 to 4 enemies out; with 2 + 2 + 4, all 8 are on the board.
		Host.Run(8 + 6 * 4);
		Assert.Equal(4, level.waves[2].getNumOut());
		Assert.Equal(8, GameObject.FindGameObjectsWithTag("Enemy").Length);
	}
}
