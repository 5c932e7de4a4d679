using UnityEngine;

/// <summary>
/// The retire button ("RetireButton"): holds the selected tile, and withdraws the unit standing on
/// it when the button is tapped.
/// </summary>
public class RetireGuarimbero : MonoBehaviour {

	public TileTaken tile;

	public void selectTile(TileTaken tile)
	{
		this.tile = tile;
	}

	public TileTaken getSelectedTile()
	{
		return tile;
	}

	public void removeSelection()
	{
		tile = null;
	}

	void OnMouseUp()
	{
		Retire();
	}

	/// <summary>
	/// Withdraws the selected unit: a hero gives back half of its price times its health share
	/// (read before its Retire removes Health and Price), and walks off; an object is taken away.
	/// </summary>
	public void Retire()
	{
		if (tile == null || tile.Tower == null)
			return;
		GameObject unit = tile.Tower;
		int store_index = unit.GetComponent<Index>().store_index;
		if (unit.GetComponent<Price>() != null && unit.GetComponent<Health>() != null)
		{
			GameObject.Find("GameLogic").GetComponent<Energy>().energy += (int)(0.5f * unit.GetComponent<Price>().RefundByRetire());
		}
		if (unit.GetComponent<Retire>() != null)
		{
			GameControl.control.guarimberoStore[store_index].addOneTimeRetired();
			unit.GetComponent<Retire>().enabled = true;
		}
		else
		{
			GameControl.control.objectsOwned[store_index].addOneTimeRetired();
			unit.GetComponent<RetireObject>().enabled = true;
		}
		removeSelection();
	}
}
