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

	public virtual void Dispose()
	{
		string errors = string.Join("\n", Host.Errors);
		Directory.Delete(Host.DataPath, true);
		Assert.True(errors == "", errors);
	}
}
