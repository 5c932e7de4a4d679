/// <summary>
/// One object type of the store (GameControl.objectsOwned, by store index 0..8): its name, the
/// units in stock and how often it was placed, destroyed by enemies and withdrawn.
/// </summary>
[System.Serializable]
public class ObjectOwnedData {

	private string name;
	private int quantity;
	private int timesCreated;
	private int timesDestruyed;
	private int timesRetired;

	public ObjectOwnedData(string name)
	{
		this.name = name;
	}

	/// <summary>
	/// The entry is usable once it names an object, whatever its quantity.
	/// </summary>
	public bool IsWorking()
	{
		return !string.IsNullOrEmpty(name);
	}

	public string getName() { return name; }
	public void setName(string value) { name = value; }
	public int getQuantity() { return quantity; }
	public void addOneQuantity() { quantity++; }
	public void removeOneQuantity() { quantity--; }
	public void addOneTimeCreated() { timesCreated++; }
	public void addOneTimeDestruyed() { timesDestruyed++; }
	public void addOneTimeRetired() { timesRetired++; }
	public int getTimesCreated() { return timesCreated; }
	public int getTimesDestruyed() { return timesDestruyed; }
	public int getTimesRetired() { return timesRetired; }
}
