using UnityEngine;

public class WorldmapDayNight : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
		Color color = sprite.color;
		int hour = System.DateTime.Now.Hour;
		//night to day
		if (hour >= 4 && hour <= 9){
			// Example: at hour 4 the alpha is 1, full night, and at hour 9 it is 0.
			color.a = (9f - hour)/5;
		}
		//day
		else if (hour >= 10 && hour <= 16) {
			color.a = 0;
		}
		//day to night
		else if (hour >= 17 && hour <= 21) {
			// Example: at hour 17 the alpha is 0 and at hour 21 it is 1.
			color.a = (hour - 17f)/4;
		}
		//night
		else {
			color.a = 1;
		}
		sprite.color = color;
	}
}
