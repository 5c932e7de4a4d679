/*
 * Drives the development lock screen by tapping its numbered spots, and checks what it loads and
 * saves. The pattern 0 to 6 loads scene "1" and writes develop_lock.dat in the data folder, after
 * which a fresh lock screen loads scene "1" at once. A wrong touch leaves the scene unloaded and
 * writes nothing. Tests run one at a time because every test resets and reuses the same static
 * host and engine state.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The development lock in front of scene 1.
public class DevelopmentLockTests : GameTest
{
	/// <summary>
	/// Builds the lock screen as a new scene and steps once, so a saved file has already been acted
	/// on when the caller reads loadedLevelName.
	/// </summary>
	DevelopmentLock Start()
	{
		DevelopmentLock devLock = null;
		Host.Scene(() => devLock = Scenes.LockScreen());
		Host.Step();
		return devLock;
	}

	void Touch(params int[] spots) { foreach (int i in spots) Host.Tap(Scenes.LockSpot(i)); }

	[Fact]
	public void ThePatternUnlocksAndTheSavedFilePassesTheLockOnTheNextStart()
	{
		Start();
		Touch(0, 1, 2, 3, 4, 5);
		Assert.Equal("", Application.loadedLevelName);
		Touch(6);
		Assert.True(File.Exists(Path.Combine(Host.DataPath, "develop_lock.dat")));
		Assert.Equal("1", Application.loadedLevelName);

		// Leaving and rebuilding the lock shows that the file alone now passes it.
		Application.LoadLevel("lock");
		Host.Step();
		Start();
		Assert.Equal("1", Application.loadedLevelName);
	}

	[Fact]
	public void AWrongTouchClearsTheProgress()
	{
		Start();
		Touch(0, 1, 3, 6);
		Assert.Equal("", Application.loadedLevelName);
		Assert.False(File.Exists(Path.Combine(Host.DataPath, "develop_lock.dat")));
		// A touch whose predecessor was made still counts: 2 after 1 keeps the sequence going.
		Touch(0, 1, 2, 3, 4, 5, 2, 6);
		Assert.Equal("1", Application.loadedLevelName);
	}

	[Fact]
	public void TheBinderRefusesAnotherTypeInTheLockFile()
	{
		// A BinaryFormatter file holding a List<bool> sits where the lock reads its data.
		var bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
		using (FileStream file = File.Create(Path.Combine(Host.DataPath, "develop_lock.dat")))
			bf.Serialize(file, new System.Collections.Generic.List<bool> { false });
		Start();
		// The refusal shows up as exactly one SerializationException in Host.Errors, which is
		// cleared because GameTest.Dispose fails on any recorded error.
		Assert.IsType<System.Runtime.Serialization.SerializationException>(Assert.Single(Host.Errors));
		Host.Errors.Clear();
		Assert.Equal("", Application.loadedLevelName);
	}
}
