using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	LevelScene level;

	void StartLevel(int number, int waves)
	{
		Host.Scene(() => new GameObject("GameControl").AddComponent<GameControl>());
		GameControl.control.setCurrentLevel(number);
		for (int i = 0; i < 2; i++)
		{
			GameControl.control.guarimberos[i].setName(Prefabs.HeroNames[i]);
			GameControl.control.guarimberos[i].setFoodToEat(i == 0 ? 70 : 100);
			GameControl.control.guarimberos[i].setCooldown(5);
			GameControl.control.guarimberos[i].setStoreIndex(i);
		}
		Prefabs.RegisterResources();
		Host.Scene(() => level = LevelScene.Build(waves));
		Host.Step();
		level.ZoomDone();
		Host.Run(1);
	}

	[Fact]
	public void ALevelRunsItsWavesToTheEnd()
	{
		StartLevel(1, 3);
		level.energy.energy = 1000;
		for (int lane = 0; lane < 5; lane++)
		{
			Host.Drag(level.heroButtons[1].transform.position, LevelScene.TilePosition(2, lane));
			Host.Run(6);
		}
		bool ended = Host.RunUntil(() => GameObject.Find("WinMenu(Clone)") != null || GameObject.Find("LoseMenu(Clone)") != null, 30 * 600);
		System.Console.WriteLine("house " + level.house.alive + " energy " + level.energy.energy);
		Assert.True(ended);
	}
}
