/*
 * Sets up a barricade at Start, giving Health 13200 starting points and
 * BarricadeDefenseProbability a probability of 65.
 */
using UnityEngine;


public class Caucho3Data : MonoBehaviour{
	public Health healthScr;
	public BarricadeDefenseProbability defenseProbability;
	
	float health = 13200;
	int probability = 65;
	
	void Start(){
		healthScr.setInitHealth(health);
		defenseProbability.setDefenseProbability(probability);
	}
}
