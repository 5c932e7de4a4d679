/*
 * Sets up a barricade at Start, giving Health 1150 starting points and BarricadeDefenseProbability
 * a probability of 25.
 */
using UnityEngine;


public class Caucho1Data : MonoBehaviour{
	public Health healthScr;
	public BarricadeDefenseProbability defenseProbability;
	
	float health = 1150;
	int probability = 25;
	
	void Start(){
		healthScr.setInitHealth(health);
		defenseProbability.setDefenseProbability(probability);
	}
}
