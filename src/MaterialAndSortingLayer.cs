/*
 * Blinks a sprite by swapping between (mat1, order1) and (mat2, order2) every 0.5 s for as long as
 * the object lives.
 */
using UnityEngine;
using System.Collections;

public class MaterialAndSortingLayer : MonoBehaviour {

	public Material mat1;
	public Material mat2;
	public int order1;
	public int order2;
	public SpriteRenderer sRenderer;

	void Start () {
		StartCoroutine (AlternateOrders ());
	}
	
	IEnumerator AlternateOrders(){
		while (true) {
			// Any order other than order1 counts as the second state, so a sprite that starts
			// outside both orders switches to pair 1 first.
			if (sRenderer.sortingOrder == order1) {
				sRenderer.material = mat2;
				sRenderer.sortingOrder = order2;
			} else {
				sRenderer.material = mat1;
				sRenderer.sortingOrder = order1;
			}
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	/// <summary>
	/// Forces pair 1, but the running loop keeps toggling from there.
	/// </summary>
	public void SetMaterial1(){
		sRenderer.material = mat1;
		sRenderer.sortingOrder = order1;
	}
}
