/*
 * Sets up a barricade at Start, giving Health 375 starting points and BarricadeDefenseProbability
 * a probability of 20.
 */
using UnityEngine;


public class Tronco1Data : MonoBehaviour{
	public Health healthScr;
	public BarricadeDefenseProbability defenseProbability;
	
	float health = 375;
	int probability = 20;
	
	void Start(){
		healthScr.setInitHealth(health);
		defenseProbability.setDefenseProbability(probability);
	}
}
