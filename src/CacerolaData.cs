/*
 * At Start, an object named exactly "cacerola(Clone)" gets 120 health and 48 hit damage; an object
 * with any other name is destroyed.
 */
using System;
using UnityEngine;


public class CacerolaData : MonoBehaviour {

	public Health healthScr;
	public Hit hitScr;
	
	float health = 120.0f;
	float hitDamage = 48.0f;
	string name = "cacerola(Clone)";
	void Start(){
		if(gameObject.name.Equals(name)){
			healthScr.setInitHealth( health );
			hitScr.setDamage( hitDamage );
		}else{
			Destroy(gameObject);
		}
	}
}
