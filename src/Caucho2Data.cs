/*
 * Sets up a barricade at Start, giving Health 3900 starting points and BarricadeDefenseProbability
 * a probability of 35.
 */
using UnityEngine;


public class Caucho2Data : MonoBehaviour{
	public Health healthScr;
	public BarricadeDefenseProbability defenseProbability;
	
	float health = 3900;
	int probability = 35;
	
	void Start(){
		healthScr.setInitHealth(health);
		defenseProbability.setDefenseProbability(probability);
	}
}
