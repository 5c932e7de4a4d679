/// <summary>
/// One of the 7 hero slots of the line-up (GameControl.guarimberos): the hero placed in it, read by
/// the level's hero buttons, and whether the slot is bought. A store index of -1 means empty.
/// </summary>
[System.Serializable]
public class GuarimberoArrayData {

	private string name;
	private int foodToEat;
	private float cooldown;
	private int storeIndex = -1;
	private bool owned;

	public GuarimberoArrayData(bool owned)
	{
		this.owned = owned;
	}

	public bool IsWorking()
	{
		return storeIndex != -1;
	}

	/// <summary>
	/// Empties the slot; a bought slot stays bought.
	/// </summary>
	public void DeleteData()
	{
		name = null;
		foodToEat = 0;
		cooldown = 0;
		storeIndex = -1;
	}

	public string getName() { return name; }
	public void setName(string value) { name = value; }
	public int getFoodToEat() { return foodToEat; }
	public void setFoodToEat(int value) { foodToEat = value; }
	public float getCooldown() { return cooldown; }
	public void setCooldown(float value) { cooldown = value; }
	public int getStoreIndex() { return storeIndex; }
	public void setStoreIndex(int value) { storeIndex = value; }
	public bool isOwned() { return owned; }
	public void setOwned(bool value) { owned = value; }
}
