/// <summary>
/// One of the 7 object slots (GameControl.objectsGuarimba): the index in objectsOwned of the object
/// equipped there (-1 for none) and whether the slot is bought.
/// </summary>
[System.Serializable]
public class ObjectArrayData {

	private int indexObjectEquipped = -1;
	private bool owned;

	public ObjectArrayData(bool owned)
	{
		this.owned = owned;
	}

	public int getIndexObjectEquipped() { return indexObjectEquipped; }
	public void setIndexObjectEquipped(int value) { indexObjectEquipped = value; }
	public bool isOwned() { return owned; }
	public void setOwned(bool value) { owned = value; }
}
