/*
 * Represents one purchasable object in the store grid, chosen by store_index. Start fills its name
 * and price from a fixed table, shows the price and writes the name into the shared
 * GameControl.control.objectsOwned entry, while Update keeps the quantity text current. A tap,
 * told apart from a drag by the object's viewport position, equips the object on the guarimbero
 * selected in array_selected, or replays the Animator when none is left. DisableAnimation, fired
 * from that animation, turns the Animator off again.
 */
using UnityEngine;

public class ObjectStoreData : MonoBehaviour
{
	public int store_index;

	private int money;
	/// <summary>
	/// When true the price is paid in gems, and the shown value is money converted by
	/// CurrencyUtils.MoneyToGems.
	/// </summary>
	private bool gems;
	private string name;

	// Traslado de Objeto a guarimbero
	public ArraySelected array_selected;

	private Vector2 dragposition;

	public GameObject priceHolder;
	public TextMesh priceText;
	public TextMesh quantityText;

	void Start()
	{
		setObjectsData();
		// Se guarda el precio del objeto
		if (gems) {
			priceText.text = CurrencyUtils.MoneyToGems(money).ToString ();
		} else
			priceText.text = money.ToString ();
		
		// Inicializa el nombre del obejto en el arreglo
		GameControl.control.objectsOwned[store_index].setName(name);

	}
	void Update()
	{
		quantityText.text = GameControl.control.objectsOwned [store_index].getQuantity ().ToString ();
	}

	void OnMouseDown()
	{
		dragposition = Camera.main.WorldToViewportPoint (this.gameObject.transform.position);
	}
	void OnMouseUp()
	{
		// A horizontal shift under 0.01 of the viewport width counts as a tap; a larger shift is a
		// drag and does nothing.
		if (Mathf.Abs (dragposition.x - Camera.main.WorldToViewportPoint (this.gameObject.transform.position).x) < 0.01) {
			int indexGuarimbero = array_selected.index;

			if (indexGuarimbero != -1 && GameControl.control.objectsGuarimba [indexGuarimbero].isOwned() && GameControl.control.objectsOwned[store_index].getQuantity() > 0) {
				GameControl.control.objectsGuarimba [indexGuarimbero].setIndexObjectEquipped (store_index);
			
				// Para evitar cajas clonadas
				for (int i = 0; i < GameControl.control.objectsGuarimba.Length; i++) {
					// Skipping the selected guarimbero, the first other one found holding this
					// object is unequipped, and i = 1000 ends the loop there.
					if (i != indexGuarimbero) {
						if (GameControl.control.objectsGuarimba [i].getIndexObjectEquipped () == store_index) {
							GameControl.control.objectsGuarimba [i].setIndexObjectEquipped (-1);
							i = 1000;
						}
					}
				}
			}
			else if(GameControl.control.objectsOwned[store_index].getQuantity() == 0){
				// Rebind resets the Animator so the animation replays from its start on each tap.
				gameObject.GetComponent<Animator>().Rebind();
				gameObject.GetComponent<Animator>().enabled = true;
			}
		}
	}

	/**
	 * After play this animation on buy action, we disable the animation
	 * Called from Animation as Animation Event in frame n.
	 */
	public void DisableAnimation()
	{
		gameObject.GetComponent<Animator>().enabled = false;
	}

	public string getName()
	{
		return name;
	}
	public int getMoney()
	{
		return money;
	}

	public bool buyWithGems(){
		return gems;
	}
		
	/**
	 * Establecemos los valores del objeto
	 */ 
	private void setObjectsData(){

		switch (store_index)
		{
		case 0: 
			name = "tronco1";
			money = 50;
			gems = false;
			break;
		case 1: 
			name = "bolsa-basura";
			money = 75;
			gems = false;
			break;
		case 2: 
			name = "bolsas-basuras";
			money = 675;
			gems = true;
			break;
		case 3: 
			name = "caucho1";
			money = 150;
			gems = false;
			break;
		case 4: 
			name = "tronco2";
			money = 200;
			gems = false;
			break;
		case 5: 
			name = "caucho2";
			money = 450;
			gems = false;
			break;
		case 6: 
			name = "tronco3";
			money = 600;
			gems = true;
			break;
		case 7: 
			name = "caucho3";
			money = 1350;
			gems = true;
			break;
		case 8: 
			name = "arena-puyas";
			money = 1500;
			gems = true;
			break;
		}
	}
}
