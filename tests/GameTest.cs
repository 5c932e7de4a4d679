using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts an empty engine with a fresh data folder, and fails if a script threw.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Host.Reset();
		Soomla.Store.SoomlaStore.Reset();
		UnityEngine.Advertisements.Advertisement.Reset();
		FB.Reset();
		Host.DataPath = Directory.CreateTempSubdirectory("game-test").FullName;
		Scenes.ProjectSettings();
	}

	protected static GameControl Control { get { return GameControl.control; } }

	/// <summary>
	/// What a level finds ready: GameControl at the level, heroes (store indexes, cacerola 0 and
	/// punnorocas 1) in the first slots of the line-up, the prefabs as resources, the store.
	/// </summary>
	protected static void PrepareLevel(int number, params int[] heroes)
	{
		if (Control == null) Host.Scene(() => new GameObject("GameControl").AddComponent<GameControl>());
		Control.setCurrentLevel(number);
		for (int slot = 0; slot < heroes.Length; slot++)
		{
			Control.guarimberos[slot].setName(Prefabs.HeroNames[heroes[slot]]);
			Control.guarimberos[slot].setFoodToEat(heroes[slot] == 0 ? 70 : 100);
			Control.guarimberos[slot].setCooldown(5);
			Control.guarimberos[slot].setStoreIndex(heroes[slot]);
		}
		Prefabs.RegisterResources();
		Soomla.Store.SoomlaStore.Initialize(new GuarimbaStoreAssets());
	}

	public virtual void Dispose()
	{
		string errors = string.Join("\n", Host.Errors);
		Directory.Delete(Host.DataPath, true);
		Assert.True(errors == "", errors);
	}
}
