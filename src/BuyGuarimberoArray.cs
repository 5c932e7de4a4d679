using UnityEngine;

/// <summary>
/// The buy button of a hero slot: a tap buys the slot when the balance covers its price; a coin
/// shortfall opens the CoinsNeeded popup instead.
/// </summary>
public class BuyGuarimberoArray : MonoBehaviour {

	public SelectIndex data;
	public GameObject coinsNeeded;
	private Vector2 dragposition;

	void OnMouseDown()
	{
		dragposition = Camera.main.WorldToViewportPoint(gameObject.transform.position);
	}

	void OnMouseUp()
	{
		// Only a tap acts, not a drag of the row.
		if (Mathf.Abs(dragposition.x - Camera.main.WorldToViewportPoint(gameObject.transform.position).x) < 0.01 && !data.isOwned())
		{
			if (!CurrencyUtils.Buy(data.getMoney(), data.getGems(), Grant) && data.getGems() == 0)
				CoinsNeeded.Open(coinsNeeded, data.getMoney(), 1).bgascr = this;
		}
	}

	private void Grant()
	{
		GameControl.control.guarimberos[data.index].setOwned(true);
		data.setOwned(true);
	}
}
