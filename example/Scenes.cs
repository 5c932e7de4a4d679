using UnityEngine;

/// <summary>
/// The host's part of the engine: builds in code the objects that each scene holds, with the
/// game's scripts as their components and the field values the scene would give them. Only the
/// objects the scripts look up or need are built; art is blank.
/// </summary>
public static class Scenes
{
	public static GameObject MainCamera()
	{
		GameObject go = new GameObject("Main Camera");
		go.tag = "MainCamera";
		go.AddComponent<Camera>();
		go.transform.position = new Vector3(0, 0, -10);
		return go;
	}

	/// <summary>A clickable object: a box collider of this size at this point.</summary>
	public static GameObject Button(string name, Vector3 position, float width = 1, float height = 1)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return go;
	}

	/// <summary>
	/// The first screen: GameControl (kept across scenes), the store start-up with the game's
	/// catalogue, and the development lock with its seven touch spots in a row.
	/// </summary>
	public static DevelopmentLock LockScreen()
	{
		MainCamera();
		new GameObject("GameControl").AddComponent<GameControl>();
		new GameObject("SoomlaInit").AddComponent<SoomlaInit>();
		DevelopmentLock devLock = new GameObject("DevelopmentLock").AddComponent<DevelopmentLock>();
		for (int i = 0; i < 7; i++)
		{
			UnlockTouch touch = Button("Touch" + i, LockSpot(i)).AddComponent<UnlockTouch>();
			touch.scr = devLock;
			touch.index = i;
		}
		return devLock;
	}

	public static Vector3 LockSpot(int index) { return new Vector3(-6 + 2 * index, 0, 0); }
}
