using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The host's part of the engine: builds in code the objects that each scene holds, with the
/// game's scripts as their components and the field values the scene would give them. Only the
/// objects the scripts look up or need are built; art is blank.
/// </summary>
public static class Scenes
{
	/// <summary>The project's settings: its layers (the tag manager).</summary>
	public static void ProjectSettings()
	{
		LayerMask.names = new[] { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Guarimbero", "Enemy" };
	}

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

	/// <summary>Builds the scene that Application.LoadLevel asked for (scene 1 is the main menu).</summary>
	public static void Load(string scene)
	{
		switch (scene)
		{
			case "1": MainMenu(); break;
			case "presentation": Presentation(); break;
			case "worldmap": Worldmap(); break;
			case "loading": Loading(); break;
			case "level_3waves": LevelScene.Build(3); break;
			case "level_4waves": LevelScene.Build(4); break;
			case "level_5waves": LevelScene.Build(5); break;
			default: MainCamera(); break;
		}
	}

	public static readonly Vector3 PlayPosition = new Vector3(0, -2, 0);

	/// <summary>Scene 1: the main menu with its Play button.</summary>
	public static void MainMenu()
	{
		MainCamera();
		Button("Play", PlayPosition, 2, 1).AddComponent<LoadWorldmap>();
	}

	/// <summary>The story, reduced to its skip button (the animations are art).</summary>
	public static void Presentation()
	{
		MainCamera();
		Button("Skip", PlayPosition, 2, 1).AddComponent<PausedPresentationLoadScene>();
	}

	public static Vector3 SlotPosition(int i) { return new Vector3(-6 + 2 * i, 2, 0); }
	public static Vector3 CardPosition(int i) { return new Vector3(-6 + 2 * i, -0.5f, 0); }

	/// <summary>
	/// The world map's store and play button: the 7 hero slots ("Guarimbero1".."Guarimbero7") and
	/// the 7 hero cards, each card buying its hero or putting it into the selected slot.
	/// </summary>
	public static ActiveStore Worldmap()
	{
		MainCamera();
		GameObject storeMenu = new GameObject("StoreMenu");
		ActiveStore store = storeMenu.AddComponent<ActiveStore>();
		ArraySelected selected = storeMenu.AddComponent<ArraySelected>();
		store.guarimberosArray = store.objectsArray = selected;
		store.frame = new GameObject("Frame");
		store.guarimberosList = new GameObject("GuarimberosList");
		store.objectsList = new GameObject("ObjectsList");
		GameObject coinsNeeded = CoinsNeededPopup();
		for (int i = 0; i < 7; i++)
		{
			GameObject slot = Button("Guarimbero" + (i + 1), SlotPosition(i), 1.5f, 1.5f);
			slot.AddComponent<Animator>();
			SelectIndex select = slot.AddComponent<SelectIndex>();
			select.index = i;
			select.store = 1;
			select.activeStore = store;
			select.ArrayObject = selected;
			select.priceHolder = new GameObject("Price" + (i + 1));
			Prefabs.Wire(slot);
			BuyGuarimberoArray buySlot = Button("BuySlot" + (i + 1), SlotPosition(i) + new Vector3(0, 1.2f, -1), 1, 0.6f).AddComponent<BuyGuarimberoArray>();
			buySlot.data = select;
			buySlot.coinsNeeded = coinsNeeded;

			GameObject card = Button("Card" + (i + 1), CardPosition(i), 1.5f, 2);
			card.transform.SetParent(store.guarimberosList.transform, true);
			GuarimberoStoreData data = card.AddComponent<GuarimberoStoreData>();
			data.index = i;
			data.sprite = card.AddComponent<SpriteRenderer>();
			data.fullcolor = new Material { name = "fullcolor" };
			data.priceHolder = new GameObject("CardPrice" + (i + 1));
			BuyGuarimbero buy = card.AddComponent<BuyGuarimbero>();
			buy.coinsNeeded = coinsNeeded;
			buy.array_selected = selected;
			buy.activeStore = store;
			Prefabs.Wire(card);
		}
		LoadLevelFromMap play = Button("PlayLevel", PlayPosition + new Vector3(0, -2, 0), 2, 1).AddComponent<LoadLevelFromMap>();
		play.activeStore = store;
		play.guarimberoFirstArray = GameObject.Find("Guarimbero1").GetComponent<Animator>();
		return store;
	}

	/// <summary>The popup that pays a coin shortfall with lettuces, with its confirm button.</summary>
	public static GameObject CoinsNeededPopup()
	{
		return Host.Prefab("CoinsNeeded", go =>
		{
			CoinsNeeded popup = go.AddComponent<CoinsNeeded>();
			Prefabs.Wire(go);
			GameObject confirm = Button("Confirm", new Vector3(0, -1, -1), 2, 1);
			confirm.transform.SetParent(go.transform, false);
			confirm.AddComponent<Animator>();
			BuyWithLettuces pay = confirm.AddComponent<BuyWithLettuces>();
			pay.cscr = popup;
			pay.nextMenu = Host.Prefab("LettuceShop");
			Prefabs.Wire(confirm);
		});
	}

	/// <summary>The loading screen with a quote from the game's quote files.</summary>
	public static void Loading()
	{
		MainCamera();
		QuotesForLoading quotes = new GameObject("Quotes").AddComponent<QuotesForLoading>();
		Prefabs.Wire(quotes.gameObject);
		quotes.quotes_english = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "quotes_english.txt")));
		quotes.quotes_spanish = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "quotes_spanish.txt")));
	}
}
