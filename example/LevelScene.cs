/*
 * Builds a level scene in code and returns a LevelScene whose fields hold the components that
 * callers reach afterwards. Build creates the objects in a fixed order: enemy prefabs, house, wave
 * message, the GameLogic object with its waves and the mode's logic, then the retire button and
 * background, the enemy energy bar, the camera's SetTower with its bridges, the tiles, the
 * buttons, the pause button, and finally ZoomIn. ZoomIn is built last because it takes references
 * to most of the earlier objects. Menus and garbage pieces come from Host.Prefab callbacks, which
 * add their components first and call Prefabs.Wire last, so every unset public field is filled
 * from the finished object.
 */
using UnityEngine;

/// <summary>
/// A campaign level scene (level_3waves, level_4waves, level_5waves) as its scripts need it: the
/// "GameLogic" object with GameLogic (disabled until the intro ends), Energy and RestartGame; one
/// WaveManager per wave; EnemiesSet with the enemy prefabs; the house; the lane tiles and bridges;
/// the main camera with SetTower; the hero buttons; the retire button, background and pause button;
/// the win and lose menus. Hero prefabs come from Resources (Prefabs.RegisterResources).
/// </summary>
public class LevelScene
{
	/// <summary>Tile columns; each holds one tile per lane.</summary>
	public static readonly float[] Columns = { -5f, -3.75f, -2.62f };
	/// <summary>Clean Da City fills its board with 30 pieces, so it has more tiles.</summary>
	public static readonly float[] CleanColumns = { -6f, -4.5f, -3f, -1.5f, 0f, 1.5f, 3f, 4.5f };
	/// <summary>
	/// The GameLogic object's Energy starts here; Program places its second hero only once energy
	/// reaches 100.
	/// </summary>
	public const int StartEnergy = 500;

	/// <summary>
	/// Picks which logic component Build adds, and whether the tiles use CleanColumns and are shown
	/// from the start.
	/// </summary>
	public enum Mode { Campaign, Resistance, CleanDaCity }

	/// <summary>
	/// Only one of logic, resistance and clean is set for a given mode; the other two stay null and
	/// are handed to ZoomIn as they are.
	/// </summary>
	public GameLogic logic;
	public GamelogicResistance resistance;
	public GamelogicCleanDaCity clean;
	public Energy energy;
	public HouseAnimation house;
	public WaveManager[] waves;
	public DragToTile[] heroButtons = new DragToTile[7];
	public DragToTile[] itemButtons = new DragToTile[7];
	public ZoomIn zoom;
	/// <summary>
	/// Indexed [column, lane]: three by five for Columns, eight by five for CleanColumns.
	/// </summary>
	public TileTaken[,] tiles;
	public GameObject retireButton, pauseButton, waveMessage;

	/// <summary>
	/// Always reads the campaign Columns, so TilePosition(2, 4) gives (-2.62, -3.70, 0).
	/// </summary>
	public static Vector3 TilePosition(int column, int lane) { return new Vector3(Columns[column], Prefabs.Lanes[lane], 0); }

	/// <summary>
	/// The level scene of a mode: the campaign's GameLogic with a WaveManager per wave; resistance's
	/// GamelogicResistance and ResistanceWave with one WaveManager; Clean Da City's
	/// GamelogicCleanDaCity with its garbage and time bonus, and the tiles shown from the start.
	/// </summary>
	public static LevelScene Build(int waveCount, Mode mode = Mode.Campaign)
	{
		LevelScene s = new LevelScene();
		GameObject camera = Scenes.MainCamera();
		// Each enemy shares the one enemy stone projectile, and set.enemies follows
		// Prefabs.EnemyNames order, so index 6 is the tank that resistance mode hands to its
		// logic.
		EnemiesSet set = new GameObject("EnemiesSet").AddComponent<EnemiesSet>();
		GameObject stone = Prefabs.Projectile("stone", true);
		set.enemies = new GameObject[Prefabs.EnemyNames.Length];
		for (int i = 0; i < set.enemies.Length; i++) set.enemies[i] = Prefabs.Enemy(i, stone);

		// The house is a tall collider (1.2 by 8) at the left edge. Wire runs after every
		// component is added, so HouseAnimation's unset component fields resolve to the house's
		// own Animator, Health and the rest.
		GameObject house = Scenes.Button("Guarimba", new Vector3(-8.2f, -0.7f, 0), 1.2f, 8);
		house.tag = "House";
		house.AddComponent<SpriteRenderer>();
		house.AddComponent<Animator>();
		house.AddComponent<Hurt>();
		house.AddComponent<Health>().dontRetire = true;
		s.house = house.AddComponent<HouseAnimation>();
		Prefabs.Wire(house);

		s.waveMessage = new GameObject("WaveMessage");
		s.waveMessage.AddComponent<Animator>();
		s.waveMessage.AddComponent<AudioSource>();
		s.waveMessage.AddComponent<MessageAnimation>().shadowMesh = new GameObject("shadow").AddComponent<TextMesh>();
		Prefabs.Wire(s.waveMessage);
		// Deactivated after wiring; the waves and Popular keep the reference.
		s.waveMessage.SetActive(false);

		GameObject logic = new GameObject("GameLogic");
		logic.AddComponent<Animator>();
		// Energy and the Animator go on before the mode's logic, and Wire runs only once
		// everything is added, so the logic's unset component fields find them.
		s.energy = logic.AddComponent<Energy>();
		s.energy.energy = StartEnergy;
		s.waves = new WaveManager[waveCount];
		// Waves are named Wave1 and onward and start inactive, each with an English and a Spanish
		// caption; resistance mode passes on only the first of them.
		for (int i = 0; i < waveCount; i++)
		{
			GameObject wave = new GameObject("Wave" + (i + 1));
			s.waves[i] = wave.AddComponent<WaveManager>();
			s.waves[i].waveMsg = s.waveMessage;
			s.waves[i].message_languages = new[] { "Wave " + (i + 1), "Oleada " + (i + 1) };
			s.waves[i].enemy_pos = WaveManager.EnemyPosition.p5;
			wave.SetActive(false);
		}
		if (mode == Mode.Campaign)
		{
			s.logic = logic.AddComponent<GameLogic>();
			s.logic.enabled = false;
			s.logic.waves_array = s.waves;
			s.logic.house = s.house;
			// Each call builds its own prefab, so campaign and Clean Da City get separate win menu
			// objects.
			s.logic.winMenuPrefab = WinMenu();
			s.logic.loseMenuPrefab = LoseMenu();
		}
		else if (mode == Mode.Resistance)
		{
			// ResistanceWave starts disabled, like GamelogicResistance; ZoomIn later receives it
			// through resistance.resistanceWave.
			ResistanceWave waves = logic.AddComponent<ResistanceWave>();
			waves.enabled = false;
			waves.strings_waves_lang = new[] { "Wave", "Oleada" };
			s.resistance = logic.AddComponent<GamelogicResistance>();
			s.resistance.enabled = false;
			s.resistance.currentWave = s.waves[0];
			s.resistance.WaveMessage = s.waveMessage.GetComponent<AudioSource>();
			s.resistance.resistanceWave = waves;
			s.resistance.house = s.house;
			s.resistance.tanqueta = set.enemies[6];
			s.resistance.recordMenu = Host.Prefab("RecordMenu", menu =>
			{
				menu.AddComponent<RecordPoints>();
				menu.AddComponent<SpriteRenderer>();
				ResistanceMedal medal = menu.AddComponent<ResistanceMedal>();
				medal.medals = new Sprite[13];
				// Thirteen medal sprites, medal0 to medal12, plus a separate best_of_best sprite.
				for (int i = 0; i < 13; i++) medal.medals[i] = new Sprite("medal" + i, 1, 1);
				medal.best_of_best = new Sprite("best_of_best", 1, 1);
				Prefabs.Wire(menu);
			});
		}
		else
		{
			s.clean = logic.AddComponent<GamelogicCleanDaCity>();
			// The board has a single garbage prefab; its clicking behaviour comes from the
			// component added in the callback.
			s.clean.objects = new[] { Garbage("garbage", go => go.AddComponent<ObjectClickCleanDaCity>()) };
			s.clean.time_Bonus_Prefab = Garbage("time_bonus", go => go.AddComponent<TimeBonusCleanDaCity>());
			s.clean.cleanMessage = new GameObject("CleanMessage");
			s.clean.cleanMessage.AddComponent<Animator>();
			s.clean.cleanMessage.SetActive(false);
			s.clean.winMenuPrefab = WinMenu();
			// Clean Da City swaps the campaign lose menu for one carrying
			// LoseMenuControlMinimalScore.
			s.clean.loseMenuPrefab = Host.Prefab("LoseMenu", go => Prefabs.Wire(go.AddComponent<LoseMenuControlMinimalScore>().gameObject));
		}
		// RestartGame is added in every mode, and Wire runs after it so that it is filled too.
		logic.AddComponent<RestartGame>();
		Prefabs.Wire(logic);

		RetireGuarimbero retire = Scenes.Button("RetireButton", new Vector3(7.5f, 4.2f, -5)).AddComponent<RetireGuarimbero>();
		s.retireButton = retire.gameObject;
		// The background sits far back (z 10) with a 40 by 20 collider that lies behind the other
		// buttons; its RemoveSelection starts disabled.
		GameObject background = Scenes.Button("Background", new Vector3(0, 0, 10), 40, 20);
		RemoveSelection deselect = background.AddComponent<RemoveSelection>();
		deselect.retireButton = retire;
		deselect.enabled = false;

		// The bar's fill is a child object; SelectTile on every tile and Popular both keep the
		// bar.
		GameObject barEnemy = new GameObject("EnergyBarEnemy"), fill = new GameObject("EnergyFill");
		fill.AddComponent<SpriteRenderer>();
		fill.transform.SetParent(barEnemy.transform, false);
		barEnemy.AddComponent<EnergyBar>().energy = fill;
		barEnemy.AddComponent<EnergyBarPos>();
		Popular popular = new GameObject("Popular").AddComponent<Popular>();
		popular.energybarEnemy = barEnemy;
		popular.waveMessage = s.waveMessage;

		SetTower setTower = camera.AddComponent<SetTower>();
		setTower.escr = s.energy;
		// One bridge per lane at x -7, each a 0.5 by 1 collider tagged Bridge; SetTower gets them
		// by lane in order, bridge1 for the top lane.
		GameObject[] bridges = new GameObject[5];
		for (int lane = 0; lane < 5; lane++)
		{
			bridges[lane] = Scenes.Button("Bridge" + (lane + 1), new Vector3(-7f, Prefabs.Lanes[lane], 0), 0.5f, 1);
			bridges[lane].tag = "Bridge";
			bridges[lane].AddComponent<Animator>();
			Prefabs.Wire(bridges[lane].AddComponent<Bridge>().gameObject);
		}
		setTower.bridge1 = bridges[0]; setTower.bridge2 = bridges[1]; setTower.bridge3 = bridges[2];
		setTower.bridge4 = bridges[3]; setTower.bridge5 = bridges[4];
		setTower.drop_object_audio = camera.AddComponent<AudioSource>();

		GameObject holder = new GameObject("TileHolder");
		// Tile names join column and lane digits, so column 2, lane 4 becomes Tile24; with eight
		// clean columns the names stay unique because lanes run only from 0 to 4.
		float[] columns = mode == Mode.CleanDaCity ? CleanColumns : Columns;
		s.tiles = new TileTaken[columns.Length, 5];
		for (int column = 0; column < columns.Length; column++)
			for (int lane = 0; lane < 5; lane++)
			{
				GameObject tile = Scenes.Button("Tile" + column + lane, new Vector3(columns[column], Prefabs.Lanes[lane], 0), 1.1f, 1.4f);
				tile.tag = "Tile";
				// The true argument keeps the tile's world position under the holder.
				tile.transform.SetParent(holder.transform, true);
				tile.AddComponent<SpriteRenderer>().enabled = false;
				s.tiles[column, lane] = tile.AddComponent<TileTaken>();
				tile.AddComponent<ShowTile>();
				SelectTile select = tile.AddComponent<SelectTile>();
				select.retireButton = retire;
				select.energybarEnemy = barEnemy;
			}
		// Outside Clean Da City the tiles stay hidden; ZoomIn gets the holder as tileholder.
		holder.SetActive(mode == Mode.CleanDaCity);

		GameObject buttons = new GameObject("Buttons");
		GameObject heroes = new GameObject("GuarimberosButtons"), items = new GameObject("ItemsButtons");
		heroes.transform.SetParent(buttons.transform, false);
		items.transform.SetParent(buttons.transform, false);
		foreach (GameObject group in new[] { heroes, items })
		{
			group.AddComponent<ScreenRelativePosition>().screenEdge = ScreenRelativePosition.ScreenEdge.TOP_LEFT;
			group.AddComponent<HideButtonsGroup>();
		}
		Material active = new Material { name = "active" }, inactive = new Material { name = "inactive" };
		// Buttons sit 1.4 apart from x -7.5, so the seventh is at 0.9; heroes are on the row at y
		// 4.2 and items on the row at y 3.1. All of them share the two materials.
		for (int i = 0; i < 7; i++)
		{
			// Program's Place finds hero buttons by these names (Guarimbero1 and up).
			s.heroButtons[i] = Button(heroes, "Guarimbero" + (i + 1), new Vector3(-7.5f + 1.4f * i, 4.2f, -5), i, setTower, active, inactive, false);
			s.itemButtons[i] = Button(items, "Item" + (i + 1), new Vector3(-7.5f + 1.4f * i, 3.1f, -5), i, setTower, active, inactive, true);
		}
		// Unity's implicit bool on an Object is false for null, so only the mode's own logic
		// receives the button root; it starts inactive.
		if (s.logic) s.logic.Buttons = buttons;
		if (s.resistance) s.resistance.Buttons = buttons;
		if (s.clean) s.clean.Buttons = buttons;
		buttons.SetActive(false);

		GameObject label = new GameObject("EnergyLabel");
		label.AddComponent<TextMesh>();
		label.AddComponent<EnergyLabel>();

		s.pauseButton = Scenes.Button("PauseMenuButton", new Vector3(8.3f, 4.4f, -5));
		s.pauseButton.AddComponent<PauseMenu>().menuPrefab = PauseMenu();

		// ZoomIn receives the background, all three logic fields (two of them null) and the tile
		// holder; resistanceWave is set only when resistance exists.
		s.zoom = new GameObject("ZoomIn").AddComponent<ZoomIn>();
		s.zoom.background = deselect;
		s.zoom.gamelogic = s.logic;
		s.zoom.gamelogicResistance = s.resistance;
		s.zoom.gamelogicCleanDaCity = s.clean;
		if (s.resistance) s.zoom.resistanceWave = s.resistance.resistanceWave;
		s.zoom.tileholder = holder;
		return s;
	}

	/// <summary>
	/// The fill is an empty child, and Wire runs after DragToTile so its unset component fields
	/// take this button's SpriteRenderer and Animator.
	/// </summary>
	static DragToTile Button(GameObject group, string name, Vector3 position, int index, SetTower setTower, Material active, Material inactive, bool item)
	{
		GameObject go = Scenes.Button(name, position, 1.2f, 1);
		go.transform.SetParent(group.transform, true);
		go.tag = "GuarimberoButton";
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<Animator>();
		GameObject fill = new GameObject("fill");
		fill.transform.SetParent(go.transform, false);
		DragToTile drag = go.AddComponent<DragToTile>();
		drag.index = index;
		drag.isItem = item;
		drag.setscr = setTower;
		drag.fillObject = fill;
		drag.filledYsize = 1;
		drag.material_active = active;
		drag.material_inactive = inactive;
		Prefabs.Wire(go);
		return drag;
	}

	/// <summary>The win menu, shared by the campaign (Stars) and Clean Da City (StarsCleanScene).</summary>
	static GameObject WinMenu()
	{
		return Host.Prefab("WinMenu", go =>
		{
			go.AddComponent<Animator>();
			// Stars and a disabled StarsCleanScene share one prefab; the LevelLettucesEarned child
			// gets its own TextMesh before Wire runs, so Wire does not replace it.
			go.AddComponent<StarsCleanScene>().enabled = false;
			go.AddComponent<Stars>();
			GameObject earned = new GameObject("LevelLettucesEarned");
			earned.transform.SetParent(go.transform, false);
			earned.AddComponent<LevelLettucesEarned>().lettucesEarnedTxt = earned.AddComponent<TextMesh>();
			Prefabs.Wire(go);
		});
	}

	/// <summary>A piece of Clean Da City's board: tapped away, it plays its animation and goes.</summary>
	static GameObject Garbage(string name, System.Action<GameObject> build)
	{
		return Host.Prefab(name, go =>
		{
			go.tag = "Guarimbero";
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<BoxCollider2D>();
			// Clips plays nothing while the Animator is disabled. Once it is enabled with "state"
			// at 0, Destroy fires 0.3 s into a 0.5 s loop.
			go.AddComponent<Animator>().enabled = false;
			go.AddComponent<YaxisPosition>().pos = (float[])Prefabs.Lanes.Clone();
			go.AddComponent<DestroyAnimation>();
			go.AddComponent<Clips>().Add("state", 0, 0.5f, 0.3f, "Destroy");
			// The caller's component is added before Wire so that it is filled as well.
			build(go);
			Prefabs.Wire(go);
		});
	}

	static GameObject LoseMenu()
	{
		return Host.Prefab("LoseMenu", go => Prefabs.Wire(go.AddComponent<LoseMenuControl>().gameObject));
	}

	static GameObject PauseMenu()
	{
		return Host.Prefab("PauseMenu", menu =>
		{
			// Continue and Restart sit 1.5 left and right of the menu's centre, each 2 by 1, and
			// both hold a reference to the menu object.
			GameObject resume = Scenes.Button("Continue", new Vector3(-1.5f, 0, 0), 2, 1);
			resume.transform.SetParent(menu.transform, false);
			resume.AddComponent<ContinueGame>().destroyThisMenu = menu;
			GameObject restart = Scenes.Button("Restart", new Vector3(1.5f, 0, 0), 2, 1);
			restart.transform.SetParent(menu.transform, false);
			restart.AddComponent<RestartController>().destroyThisMenu = menu;
		});
	}

	/// <summary>The intro's last frame: its animation event ZoomDone starts the level.</summary>
	public void ZoomDone() { Host.Fire(zoom.gameObject, "ZoomDone"); }
}
