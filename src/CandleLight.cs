/*
 * Makes the attached light flicker by easing its intensity toward random targets.
 */
using UnityEngine;

public class CandleLight : MonoBehaviour 
{
	private float random;

	void Start()
	{
		random = light.intensity;
	}

	void Update ()
	{
		// A new target from 0.1 to 2.5 is drawn once the intensity and the target round to the
		// same tenth; for example, 1.78 and 1.84 both round to 1.8.
		if(Mathf.Round(random*10)/10 == Mathf.Round(light.intensity*10)/10)
		{
			random = Random.Range(0.1f, 2.5f);
		} 
		light.intensity = Mathf.Lerp (light.intensity, random, Time.deltaTime * 20);
	}
}
