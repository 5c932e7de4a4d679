using UnityEngine;

/// <summary>
/// The buy button of an object card: a tap buys one more unit when the balance covers the price
/// (lettuce-priced objects cost MoneyToGems of their coin price); a coin shortfall opens the
/// CoinsNeeded popup instead.
/// </summary>
public class BuyObject : MonoBehaviour {

	public ObjectStoreData data;
	public GameObject coinsNeeded;
	private Vector2 dragposition;

	void OnMouseDown()
	{
		dragposition = Camera.main.WorldToViewportPoint(gameObject.transform.position);
	}

	void OnMouseUp()
	{
		// Only a tap acts, not a drag of the row.
		if (Mathf.Abs(dragposition.x - Camera.main.WorldToViewportPoint(gameObject.transform.position).x) < 0.01)
		{
			int gems = data.buyWithGems() ? CurrencyUtils.MoneyToGems(data.getMoney()) : 0;
			if (!CurrencyUtils.Buy(data.getMoney(), gems, Grant) && gems == 0)
				CoinsNeeded.Open(coinsNeeded, data.getMoney(), 4).boscr = this;
		}
	}

	private void Grant()
	{
		GameControl.control.objectsOwned[data.store_index].addOneQuantity();
	}
}
