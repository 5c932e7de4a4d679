/// <summary>
/// One hero type of the store (GameControl.guarimberoStore, by store index 0..6): whether it is
/// bought, and how often it was called, knocked out, withdrawn, shot and hit.
/// </summary>
[System.Serializable]
public class GuarimberoOwnedData {

	private bool owned;
	private int timesCreated;
	private int timesTired;
	private int timesRetired;
	private int shootsGiven;
	private int hitsGiven;

	public GuarimberoOwnedData(bool owned)
	{
		this.owned = owned;
	}

	public bool isOwned() { return owned; }
	public void setOwned(bool value) { owned = value; }
	public void addOneTimeCreated() { timesCreated++; }
	public void addOneTimeTired() { timesTired++; }
	public void addOneTimeRetired() { timesRetired++; }
	public void addOneShootGiven() { shootsGiven++; }
	public void addHitGiven() { hitsGiven++; }
	public int getTimesCreated() { return timesCreated; }
	public int getTimesTired() { return timesTired; }
	public int getTimesRetired() { return timesRetired; }
	public int getShootsGiven() { return shootsGiven; }
	public int getHitsGiven() { return hitsGiven; }
}
