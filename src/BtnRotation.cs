/*
 * Spins the object about z by rotationSpeed degrees per frame, while a coroutine flips the sign
 * after each near-zero wait, so the object shakes back and forth.
 */
using UnityEngine;
using System.Collections;

public class BtnRotation : MonoBehaviour 
{
	public float rotationSpeed;

	void Start()
	{
		StartCoroutine(ChangePolarity());
	}

	void Update()
	{
		transform.Rotate(new Vector3(0f, 0f, rotationSpeed));
	}

	IEnumerator ChangePolarity()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.00002f);

			rotationSpeed = -rotationSpeed;
		}
	}

}
