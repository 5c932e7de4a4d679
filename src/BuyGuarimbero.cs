using UnityEngine;

/// <summary>
/// A hero card's tap: a hero not yet bought is bought when the balance covers its price (a coin
/// shortfall opens the CoinsNeeded popup instead); a bought hero is put into the selected hero
/// slot, if that slot is bought, the line-up stays packed at the front, and the first empty bought
/// slot is selected.
/// </summary>
public class BuyGuarimbero : MonoBehaviour {

	public GuarimberoStoreData data;
	public GameObject coinsNeeded;
	public ArraySelected array_selected;
	public ActiveStore activeStore;
	private Vector2 dragposition;

	void OnMouseDown()
	{
		dragposition = Camera.main.WorldToViewportPoint(gameObject.transform.position);
	}

	void OnMouseUp()
	{
		// Only a tap acts, not a drag of the row.
		if (Mathf.Abs(dragposition.x - Camera.main.WorldToViewportPoint(gameObject.transform.position).x) >= 0.01)
			return;
		if (!data.isOwned())
		{
			if (!CurrencyUtils.Buy(data.getMoney(), data.getGems(), Grant) && data.getGems() == 0)
				CoinsNeeded.Open(coinsNeeded, data.getMoney(), 3).bgscr = this;
		}
		if (data.isOwned())
		{
			PutInSelectedSlot();
		}
	}

	private void Grant()
	{
		GameControl.control.guarimberoStore[data.index].setOwned(true);
		data.setOwned(true);
		data.SetFullcolorMaterial();
	}

	/// <summary>
	/// A hero stands in one slot at a time: the slot that held it before is emptied, and the
	/// line-up then packs toward the front in its order, as after an X.
	/// </summary>
	private void PutInSelectedSlot()
	{
		int slot = array_selected.index;
		GuarimberoArrayData[] slots = GameControl.control.guarimberos;
		if (slot == -1 || !slots[slot].isOwned())
			return;
		for (int i = 0; i < slots.Length; i++)
		{
			if (slots[i].getStoreIndex() == data.index)
				slots[i].DeleteData();
		}
		slots[slot].setName(data.getName());
		slots[slot].setFoodToEat(data.getFoodToEat());
		slots[slot].setCooldown(data.getCooldown());
		slots[slot].setStoreIndex(data.index);
		int next = 0;
		for (int i = 0; i < slots.Length; i++)
		{
			if (!slots[i].IsWorking())
				continue;
			if (i != next)
			{
				slots[next].setName(slots[i].getName());
				slots[next].setFoodToEat(slots[i].getFoodToEat());
				slots[next].setCooldown(slots[i].getCooldown());
				slots[next].setStoreIndex(slots[i].getStoreIndex());
				slots[i].DeleteData();
			}
			next++;
		}
		activeStore.SetSelectedFrame(1, activeStore.GetFirstEmptyGuarimbero());
	}
}
