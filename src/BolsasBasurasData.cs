/*
 * Sets up a barricade at Start, giving Health 6600 starting points and BarricadeDefenseProbability
 * a probability of 45.
 */
using UnityEngine;


public class BolsasBasurasData : MonoBehaviour{
	public Health healthScr;
	public BarricadeDefenseProbability defenseProbability;
	
	float health = 6600;
	int probability = 45;
	
	void Start(){
		healthScr.setInitHealth(health);
		defenseProbability.setDefenseProbability(probability);
	}
}
