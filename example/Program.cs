/*
 * Drives the game headlessly from the lock screen through campaign level 1 and prints progress;
 * Main exits 0 when a win or lose menu appears and 1 when PlayLevel hits the frame cap. Main sets
 * the data folder, layers, resource prefabs and scene loader before building the first scene,
 * because later taps load scenes through Host.LoadScene. It then taps through the lock, the main
 * menu, an optional presentation and the world map, fills empty hero slots, picks level 1 and
 * waits for a level_ scene. PlayLevel then steps that scene frame by frame, placing heroes with
 * Place and watching for menus with FindMenu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's start: does the engine host's part and plays from the first screen, behind the
/// development lock, to the end of campaign level 1, printing what a player would see.
/// Usage: dotnet run --project example [data folder]
/// </summary>
public static class Program
{
	/// <summary>
	/// 30 * 60 * 10 = 18000 frames.
	/// </summary>
	const int MaxFrames = 30 * 60 * 10;

	public static int Main(string[] args)
	{
		// Without an argument a fresh temp subdirectory is used; CreateDirectory does nothing when
		// the folder already exists.
		Host.DataPath = args.Length > 0 ? args[0] : Directory.CreateTempSubdirectory("game-data").FullName;
		Directory.CreateDirectory(Host.DataPath);
		Debug.quiet = true;
		Scenes.ProjectSettings();
		Prefabs.RegisterResources();
		Host.LoadScene = Scenes.Load;
		Console.WriteLine("Data folder: " + Host.DataPath);

		Host.Scene(() => Scenes.LockScreen());
		Host.Step();
		// An empty scene name after one step is taken to mean the lock is still up, so the seven
		// spots are tapped in order 0 to 6.
		if (Application.loadedLevelName == "")
		{
			Console.WriteLine("Locked: tapping the unlock pattern");
			for (int i = 0; i < 7; i++) Host.Tap(Scenes.LockSpot(i));
		}
		else Console.WriteLine("The saved lock file passes the lock");
		Console.WriteLine("Coins " + Balance("currency_coin") + ", lettuces " + Balance("currency_lettuce"));

		Console.WriteLine("Main menu: Play");
		Host.Tap(Scenes.PlayPosition);
		if (Application.loadedLevelName == "presentation")
		{
			Console.WriteLine("Presentation: skip");
			Host.Tap(Scenes.PlayPosition);
		}
		Console.WriteLine("World map: " + Application.loadedLevelName);
		// Only the first two slots are checked; each empty one is tapped, then the card below it.
		for (int slot = 0; slot < 2; slot++)
			if (!GameControl.control.guarimberos[slot].IsWorking())
			{
				Host.Tap(Scenes.SlotPosition(slot));
				Host.Tap(Scenes.CardPosition(slot));
				Console.WriteLine("Hero slot " + (slot + 1) + ": " + GameControl.control.guarimberos[slot].getName());
			}
		GameControl.control.setCurrentLevel(1);
		Host.Tap(Scenes.PlayPosition + new Vector3(0, -2, 0));
		Console.WriteLine("Loading level 1");
		// Waits at most 300 frames for a scene whose name starts with level_.
		Host.RunUntil(() => Application.loadedLevelName.StartsWith("level_"), 30 * 10);
		return PlayLevel() ? 0 : 1;
	}

	static int Balance(string id) { return Soomla.Store.StoreInventory.GetItemBalance(id); }

	/// <summary>
	/// Plays the level: the intro's ZoomDone, two heroes dragged onto tiles, food tapped as it
	/// appears, frames stepped until a menu shows the result.
	/// </summary>
	static bool PlayLevel()
	{
		Console.WriteLine("Level scene: " + Application.loadedLevelName);
		// Fires ZoomDone straight on ZoomIn instead of waiting for the intro, then runs one frame.
		Host.Fire(GameObject.Find("ZoomIn"), "ZoomDone");
		Host.Run(1);
		Energy energy = GameObject.Find("GameLogic").GetComponent<Energy>();
		Health house = GameObject.Find("Guarimba").GetComponent<Health>();
		Console.WriteLine("Energy " + energy.energy + ", house " + house.getHealth());
		// Hero 0 (cacerola, the food maker) goes to column 0, lane 2, at (-5, -0.70).
		Place(0, LevelScene.TilePosition(0, 2));
		HashSet<GameObject> seen = new HashSet<GameObject>(), defeated = new HashSet<GameObject>();
		string message = "";
		int lastEnergy = energy.energy, lane = 0;
		// Lanes for the second hero at column 2, used in this order, one entry per successful
		// placement.
		int[] lanes = { 2, 4, 0, 1, 3 };
		float lastHealth = house.getHealth();
		for (int frame = 0; frame < MaxFrames; frame++)
		{
			Host.Step();
			string now = Time.timeSinceLevelLoad.ToString("F0") + " s: ";
			GameObject wave = GameObject.Find("WaveMessage");
			if (wave != null && wave.GetComponent<MessageAnimation>().mesh.text != message)
				Console.WriteLine(now + (message = wave.GetComponent<MessageAnimation>().mesh.text));
			foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
			{
				if (seen.Add(enemy)) Console.WriteLine(now + enemy.name + " comes");
				// An enemy counts as defeated once its Health component is gone; the set keeps
				// each one from being printed twice.
				if (enemy.GetComponent<Health>() == null && defeated.Add(enemy)) Console.WriteLine(now + enemy.name + " defeated");
			}
			foreach (GameObject food in GameObject.FindGameObjectsWithTag("Income"))
				if (food.GetComponent<IncomeShoot>() != null) Host.Tap(food.transform.position);
			if (energy.energy != lastEnergy) Console.WriteLine(now + "energy " + (lastEnergy = energy.energy));
			// Tried every 30th frame once energy is at least 100; lane advances only when Place
			// succeeds, so at most five heroes are placed.
			if (energy.energy >= 100 && lane < lanes.Length && frame % 30 == 0 && Place(1, LevelScene.TilePosition(2, lanes[lane]))) lane++;
			// Prints on drops of at least 100 since the last print, or when health first reaches
			// 0.
			if (house.getHealth() <= lastHealth - 100 || house.getHealth() <= 0 && lastHealth > 0)
				Console.WriteLine(now + "house health " + (lastHealth = house.getHealth()));
			Stars won = FindMenu<Stars>("WinMenu(Clone)");
			LoseMenuControl lost = FindMenu<LoseMenuControl>("LoseMenu(Clone)");
			if (won != null || lost != null)
			{
				// Three more frames before the menu's fields are read; on a win StarsAwarded is
				// fired so the stars and currencies are filled.
				Host.Run(3);
				if (won != null)
				{
					Host.Fire(won.gameObject, "StarsAwarded");
					Console.WriteLine("Won: score " + won.getScore() + ", " + won.anim.GetInteger("stars") + " stars, coins " + won.coinsMesh.text + ", lettuces " + won.lettucesMesh.text);
				}
				else
					Console.WriteLine("Lost: coins " + lost.coinsEarnedTxt.text);
				Console.WriteLine("Coins " + Balance("currency_coin") + ", lettuces " + Balance("currency_lettuce"));
				return true;
			}
		}
		Console.WriteLine("The level did not end within " + MaxFrames + " frames");
		return false;
	}

	static T FindMenu<T>(string name) where T : Component
	{
		GameObject menu = GameObject.Find(name);
		return menu != null ? menu.GetComponent<T>() : null;
	}

	/// <summary>Drags a hero from its button onto a tile, as a player would; false if it was not placed.</summary>
	static bool Place(int slot, Vector3 tile)
	{
		// Success is judged by energy changing during the drag: an unchanged value means the hero
		// was not placed and nothing was paid.
		GameObject button = GameObject.Find("Guarimbero" + (slot + 1));
		int energy = GameObject.Find("GameLogic").GetComponent<Energy>().energy;
		Host.Drag(button.transform.position, tile);
		if (GameObject.Find("GameLogic").GetComponent<Energy>().energy == energy) return false;
		Console.WriteLine(Time.timeSinceLevelLoad.ToString("F0") + " s: " + Prefabs.HeroNames[slot] + " placed at lane " + tile.y);
		return true;
	}
}
