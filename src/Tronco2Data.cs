/*
 * Sets up a barricade at Start, giving Health 1725 starting points and BarricadeDefenseProbability
 * a probability of 30.
 */
using UnityEngine;


public class Tronco2Data : MonoBehaviour{
	public Health healthScr;
	public BarricadeDefenseProbability defenseProbability;
	
	float health = 1725;
	int probability = 30;
	
	void Start(){
		healthScr.setInitHealth(health);
		defenseProbability.setDefenseProbability(probability);
	}
}
