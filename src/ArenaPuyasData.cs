/*
 * Sets up a barricade at Start, giving Health 15000 starting points and
 * BarricadeDefenseProbability a probability of 80.
 */
using UnityEngine;


public class ArenaPuyasData : MonoBehaviour{
	public Health healthScr;
	public BarricadeDefenseProbability defenseProbability;
	
	float health = 15000;
	int probability = 80;
	
	void Start(){
		healthScr.setInitHealth(health);
		defenseProbability.setDefenseProbability(probability);
	}
}
