/*
 * Stores a price, which RefundByRetire scales by the attached Health's HealthPercentage.
 */
using UnityEngine;


public class Price : MonoBehaviour {

	private float price;
	public void SetPrice(float value)
	{
		price = value;
	}
	
	public float RefundByRetire(){
		return price * gameObject.GetComponent<Health>().HealthPercentage();
	}
}
