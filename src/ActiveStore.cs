using UnityEngine;

/// <summary>
/// The store menu's selection: row 1 is the hero line-up ("Guarimbero1" to "Guarimbero7") with the
/// hero cards below it, row 2 the object slots ("Object1" to "Object7") with the object cards.
/// </summary>
public class ActiveStore : MonoBehaviour {

	public GameObject frame;
	public GameObject guarimberosList;
	public GameObject objectsList;
	public ArraySelected guarimberosArray;
	public ArraySelected objectsArray;
	private int store = 1;
	private int index;

	/// <summary>
	/// Selects a slot of a row: the frame moves onto it, the row's cards are shown and the row's
	/// ArraySelected follows.
	/// </summary>
	public void SetSelectedFrame(int store, int index)
	{
		this.store = store;
		this.index = index;
		guarimberosList.SetActive(store == 1);
		objectsList.SetActive(store == 2);
		if (store == 1)
			guarimberosArray.index = index;
		else
			objectsArray.index = index;
		GameObject slot = GameObject.Find((store == 1 ? "Guarimbero" : "Object") + (index + 1));
		if (slot != null)
		{
			Vector3 pos = slot.transform.position;
			pos.z = frame.transform.position.z;
			frame.transform.position = pos;
		}
	}

	/// <summary>
	/// The first bought slot without a hero, or 0 when every bought slot holds one.
	/// </summary>
	public int GetFirstEmptyGuarimbero()
	{
		for (int i = 0; i < GameControl.control.guarimberos.Length; i++)
		{
			if (!GameControl.control.guarimberos[i].IsWorking() && GameControl.control.guarimberos[i].isOwned())
				return i;
		}
		return 0;
	}

	/// <summary>
	/// Puts the frame back on the selected slot once the store has been shown.
	/// </summary>
	public void FixStoreBarPos()
	{
		SetSelectedFrame(store, index);
	}
}
