/*
 * Holds two public GameObject references and has no behavior of its own.
 */
using UnityEngine;


public class Popular : MonoBehaviour {
	
	public GameObject energybarEnemy;
	public GameObject waveMessage;
}
