/*
 * Sets up a barricade at Start, giving Health 5850 starting points and BarricadeDefenseProbability
 * a probability of 40.
 */
using UnityEngine;


public class Tronco3Data : MonoBehaviour{
	public Health healthScr;
	public BarricadeDefenseProbability defenseProbability;
	
	float health = 5850;
	int probability = 40;
	
	void Start(){
		healthScr.setInitHealth(health);
		defenseProbability.setDefenseProbability(probability);
	}
}
