/*
 * Holds the game's persistent progress in one instance, reached through the static control field,
 * which survives scene loads. On the first Awake, NewGame builds a fresh game and then Load, if a
 * save file exists, replaces those fields with the saved ones. Save writes the same fields back
 * through a BinaryFormatter. BuyWithCoins and BuyWithLettuces take currency from the Soomla store
 * inventory and record the spend in achievements.
 */
using UnityEngine;

/// <summary>
/// The game's persistent state: one instance, kept across scene loads, that loads the saved
/// progress when it wakes. Currency balances live in the store, not here.
/// </summary>
public class GameControl : MonoBehaviour {

	/// <summary>
	/// Set by the first Awake; scripts that read it, such as the Achievements totals, need that
	/// Awake to have run.
	/// </summary>
	public static GameControl control;

	public int language;
	public float adsCd;
	public bool presentation_seen;
	public Level[] levels;
	public GuarimberoArrayData[] guarimberos;
	public ObjectArrayData[] objectsGuarimba;
	public ObjectOwnedData[] objectsOwned;
	public GuarimberoOwnedData[] guarimberoStore;
	public Achievements achievements;

	// Seconds (AdsManager ticks) between two videos.
	public float adsInterval = 180f;
	/// <summary>
	/// Private but saved; other scripts reach it only through getCurrentLevel and setCurrentLevel.
	/// </summary>
	private int currentLevel;

	void Awake ()
	{
		// A second GameControl, from a later scene, leaves the first one in charge.
		if (control == null)
		{
			DontDestroyOnLoad(gameObject);
			control = this;
			language = SpriteByLanguage.GetLanguage();
			// Copies adsInterval into adsCd, so the countdown starts at 180 unless the scene sets
			// another interval.
			ResetAdsCooldown();
			// NewGame runs before Load so that without a save file the fresh values stay, and with
			// one every saved field is overwritten.
			NewGame();
			Load();
		}
		else if (control != this)
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// A new player: level 0, slots 0 and 1 of each row bought and empty, no objects, the two
	/// free heroes owned.
	/// </summary>
	private void NewGame()
	{
		presentation_seen = false;
		currentLevel = 0;
		// Indices 0 to 24, named "Level i" in English and "Nivel i" in Spanish; entries 0 and 12
		// are then replaced with their own names.
		levels = new Level[25];
		for (int i = 0; i < levels.Length; i++)
		{
			levels[i] = new Level(i, "Level " + i, "Nivel " + i);
		}
		levels[0] = new Level(0, "Tutorial", "Tutorial");
		levels[12] = new Level(12, "Clean Da City", "Clean Da City");
		guarimberos = new GuarimberoArrayData[7];
		objectsGuarimba = new ObjectArrayData[7];
		guarimberoStore = new GuarimberoOwnedData[7];
		for (int i = 0; i < 7; i++)
		{
			// i < 2 makes slots 0 and 1 of each row, and the first two store heroes, owned from
			// the start; 2 to 6 are not.
			guarimberos[i] = new GuarimberoArrayData(i < 2);
			objectsGuarimba[i] = new ObjectArrayData(i < 2);
			guarimberoStore[i] = new GuarimberoOwnedData(i < 2);
		}
		// Nine names, so objectsOwned has nine entries, and an object's position in this list is
		// its index there.
		string[] objects = { "tronco1", "bolsa-basura", "bolsas-basuras", "caucho1", "tronco2", "caucho2", "tronco3", "caucho3", "arena-puyas" };
		objectsOwned = new ObjectOwnedData[objects.Length];
		for (int i = 0; i < objects.Length; i++)
		{
			objectsOwned[i] = new ObjectOwnedData(objects[i]);
		}
		achievements = new Achievements();
	}

	public int getCurrentLevel()
	{
		return currentLevel;
	}

	public void setCurrentLevel(int level)
	{
		currentLevel = level;
	}

	public void ResetAdsCooldown()
	{
		adsCd = adsInterval;
	}

	public void HitTable()
	{
		achievements.addTableHit();
	}

	public void BuyWithCoins(int coins)
	{
		Soomla.Store.StoreInventory.TakeItem("currency_coin", coins);
		achievements.addCoinsUsed(coins);
	}

	public void BuyWithLettuces(int lettuces)
	{
		Soomla.Store.StoreInventory.TakeItem("currency_lettuce", lettuces);
		achievements.addLettucesUsed(lettuces);
	}

	public void Save()
	{
		System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
		// File.Create replaces any earlier save file with the new one.
		System.IO.FileStream file = System.IO.File.Create(Application.persistentDataPath + "/game_data.dat");
		SavedGame data = new SavedGame();
		data.presentation_seen = presentation_seen;
		data.currentLevel = currentLevel;
		data.levels = levels;
		data.guarimberos = guarimberos;
		data.objectsGuarimba = objectsGuarimba;
		data.objectsOwned = objectsOwned;
		data.guarimberoStore = guarimberoStore;
		data.achievements = achievements;

		bf.Serialize(file, data);
		file.Close();
	}

	/// <summary>
	/// Without a save file the new game stays.
	/// </summary>
	private void Load()
	{
		if (System.IO.File.Exists(Application.persistentDataPath + "/game_data.dat"))
		{
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			// The binder must be set before Deserialize, so that every type named in the file goes
			// through BindToType.
			bf.Binder = new SavedGameBinder();
			System.IO.FileStream file = System.IO.File.Open(Application.persistentDataPath + "/game_data.dat", System.IO.FileMode.Open);
			SavedGame data = (SavedGame)bf.Deserialize(file);
			file.Close();

			presentation_seen = data.presentation_seen;
			currentLevel = data.currentLevel;
			// The saved arrays replace the fresh ones as they are, keeping their saved lengths.
			levels = data.levels;
			guarimberos = data.guarimberos;
			objectsGuarimba = data.objectsGuarimba;
			objectsOwned = data.objectsOwned;
			guarimberoStore = data.guarimberoStore;
			achievements = data.achievements;
		}
	}

	/// <summary>
	/// language and adsCd are not part of it, so they come from Awake on every run.
	/// </summary>
	[System.Serializable]
	private class SavedGame
	{
		public bool presentation_seen;
		public int currentLevel;
		public Level[] levels;
		public GuarimberoArrayData[] guarimberos;
		public ObjectArrayData[] objectsGuarimba;
		public ObjectOwnedData[] objectsOwned;
		public GuarimberoOwnedData[] guarimberoStore;
		public Achievements achievements;
	}

	// Only the game's own saved types may be read back from the file
	private sealed class SavedGameBinder : System.Runtime.Serialization.SerializationBinder
	{
		/// <summary>
		/// Every type reachable from SavedGame must be listed. A new serialized field of an
		/// unlisted type would make Load throw.
		/// </summary>
		private static readonly System.Type[] saved = {
			typeof(SavedGame), typeof(Level), typeof(GuarimberoArrayData), typeof(ObjectArrayData),
			typeof(ObjectOwnedData), typeof(GuarimberoOwnedData), typeof(Achievements)
		};

		public override System.Type BindToType(string assemblyName, string typeName)
		{
			foreach (System.Type type in saved)
			{
				// Only the full type name is compared; assemblyName is not used.
				if (typeName == type.FullName)
				{
					return type;
				}
			}
			// The exception leaves Load before any field is assigned, so the NewGame values stay.
			throw new System.Runtime.Serialization.SerializationException(typeName);
		}
	}
}
