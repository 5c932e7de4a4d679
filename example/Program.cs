using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's start: does the engine's part and plays from the first screen.
/// Usage: dotnet run --project example [data folder]
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		Host.DataPath = args.Length > 0 ? args[0] : Directory.CreateTempSubdirectory("game-data").FullName;
		Directory.CreateDirectory(Host.DataPath);
		Console.WriteLine("Data folder: " + Host.DataPath);
		Host.Scene(() => Scenes.LockScreen());
		Host.Step();
		if (Application.loadedLevelName == "")
		{
			Console.WriteLine("Locked: tapping the unlock pattern");
			for (int i = 0; i < 7; i++) Host.Tap(Scenes.LockSpot(i));
		}
		else Console.WriteLine("The saved lock file passes the lock");
		Console.WriteLine("Scene loaded: " + Application.loadedLevelName);
		return Application.loadedLevelName == "" ? 1 : 0;
	}
}
