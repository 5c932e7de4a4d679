/// <summary>
/// The player's statistics (GameControl.achievements), shown on the achievements screen. The hero
/// and object totals are sums over the store entries, where the counting happens.
/// </summary>
[System.Serializable]
public class Achievements {

	/// <summary>
	/// Raised by one on each GameControl.HitTable call.
	/// </summary>
	private int tableHits;
	/// <summary>
	/// Increased by GameControl.BuyWithCoins by the same amount it takes from the coin balance;
	/// lettucesUsed is increased the same way by BuyWithLettuces.
	/// </summary>
	private int coinsUsed;
	private int lettucesUsed;
	private int foodCreated;
	private int foodConsumed;
	private int foodLost;
	// Enemies sent back, by the enemy's Index.store_index (1 to 7).
	private int[] enemiesTired = new int[8];
	private int bestRecord;

	public int getTableHits() { return tableHits; }
	public void addTableHit() { tableHits++; }
	public int getCoinsUsed() { return coinsUsed; }
	public void addCoinsUsed(int coins) { coinsUsed += coins; }
	public int getLettucesUsed() { return lettucesUsed; }
	public void addLettucesUsed(int lettuces) { lettucesUsed += lettuces; }
	public int getFoodCreated() { return foodCreated; }
	public void addFoodCreated(int food) { foodCreated += food; }
	public int getFoodConsumed() { return foodConsumed; }
	public void addFoodConsumed(int food) { foodConsumed += food; }
	public int getFoodLost() { return foodLost; }
	public void addFoodLost(int food) { foodLost += food; }

	public void addEnemiesTired(int enemy)
	{
		// An enemy number outside 0 to 7 throws IndexOutOfRangeException.
		enemiesTired[enemy]++;
	}

	/// <summary>
	/// Adds all eight entries, slot 0 included.
	/// </summary>
	public int total_enemies_tired() { return Sum(enemiesTired, n => n); }

	/// <summary>
	/// These totals read GameControl.control when called, so they follow whichever arrays are
	/// current, for example the ones Load put in place.
	/// </summary>
	public int total_guarimberos_created() { return Sum(GameControl.control.guarimberoStore, g => g.getTimesCreated()); }
	public int total_guarimberos_tired() { return Sum(GameControl.control.guarimberoStore, g => g.getTimesTired()); }
	public int total_guarimberos_retired() { return Sum(GameControl.control.guarimberoStore, g => g.getTimesRetired()); }
	public int total_guarimberos_shoots() { return Sum(GameControl.control.guarimberoStore, g => g.getShootsGiven()); }
	public int total_guarimberos_hits() { return Sum(GameControl.control.guarimberoStore, g => g.getHitsGiven()); }
	public int total_objects_created() { return Sum(GameControl.control.objectsOwned, o => o.getTimesCreated()); }
	public int total_objects_destruyed() { return Sum(GameControl.control.objectsOwned, o => o.getTimesDestruyed()); }
	public int total_objects_retired() { return Sum(GameControl.control.objectsOwned, o => o.getTimesRetired()); }

	/// <summary>
	/// Returns 0 for an empty array; for entries counting 2, 0 and 5 it returns 7.
	/// </summary>
	private static int Sum<T>(T[] entries, System.Func<T, int> count)
	{
		int total = 0;
		foreach (T entry in entries)
			total += count(entry);
		return total;
	}

	/// <summary>
	/// Every resistance run reports its record; the best one is kept.
	/// </summary>
	public void setBestRecord(int record)
	{
		// Only a strictly higher record replaces the best one. With a best of 120, a report of 90
		// is ignored and a report of 150 is kept. Since bestRecord starts at 0, a record of zero
		// or less is never stored.
		if (record > bestRecord)
			bestRecord = record;
	}

	public int getBestRecord() { return bestRecord; }
}
