/*
 * Scales a bar sprite's width by a Health's percentage and colours it from green through yellow to
 * red, hiding itself when no Health is assigned.
 */
using UnityEngine;

public class EnergyBar : MonoBehaviour {

	public GameObject energy;
	private float initWidth;
	public Health energyPorcentage;
	private Vector3 scale;

	void Start () {
		initWidth = energy.transform.localScale.x;
		scale = energy.transform.localScale;
	}

	void Update () {
		if(energyPorcentage!=null)
		{
			scale.x =  initWidth * energyPorcentage.HealthPercentage();
			energy.transform.localScale = scale;
			// At 0.85 red is (1-0.85)/0.3 = 0.5 with full green; at 0.35 green is 0.35/0.7 = 0.5
			// with full red.
			if(energyPorcentage.HealthPercentage()>=0.7)
				energy.GetComponent<SpriteRenderer>().color = new Vector4((1-energyPorcentage.HealthPercentage())/0.3f,1,0,1);
			else
				energy.GetComponent<SpriteRenderer>().color = new Vector4(1,energyPorcentage.HealthPercentage()/0.7f,0,1);
			
		}else
			gameObject.SetActive(false);
	}
}
