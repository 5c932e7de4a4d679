/*
 * Sets up a barricade at Start, giving Health 565 starting points and BarricadeDefenseProbability
 * a probability of 22.
 */
using UnityEngine;


public class BolsaBasuraData : MonoBehaviour{
	public Health healthScr;
	public BarricadeDefenseProbability defenseProbability;
	
	float health = 565;
	int probability = 22;
	
	void Start(){
		healthScr.setInitHealth(health);
		defenseProbability.setDefenseProbability(probability);
	}
}
