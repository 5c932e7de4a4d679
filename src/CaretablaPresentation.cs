/*
 * Makes the object wobble by swinging its z rotation between +15 and -15 degrees and stretching
 * its y scale between half a unit above and below its starting scale. The start direction of each
 * motion is picked at random, and the speed is drawn again each time the motion reverses, so no
 * two swings match.
 */
using UnityEngine;

public class CaretablaPresentation : MonoBehaviour 
{
	private Vector2 actual_scale, scale;
	private float init_scale;
	private Vector3 actual_rotation, rotate;
	private float scale_speed;
	private float rotation_speed;

	// Use this for initialization
	void Start () 
	{
		rotate = Vector3.zero;
		
		actual_scale = transform.localScale;
		init_scale = actual_scale.y;
		scale.x = actual_scale.x;

		rotate.z = Random.Range(0, 2) == 0 ? 15 : -15;	
		scale.y = Random.Range(0, 2) == 0 ? 0.5f : -0.5f;	

		rotation_speed = Random.Range(0.006f, 0.011f);
		scale_speed = Random.Range(0.1f, 0.3f);
	}

	void Update()
	{
		// Rotation moves 1/rotation_speed degrees per second, between about 91 and 167; a value of
		// 0.01 gives 100, which reaches 15 degrees in 0.15 seconds.
		actual_rotation.z = (rotate.z > 0) ? 
			actual_rotation.z + Time.deltaTime / rotation_speed :
				actual_rotation.z - Time.deltaTime / rotation_speed;

		actual_scale.y = (scale.y > 0) ? 
			actual_scale.y + Time.deltaTime / scale_speed :
				actual_scale.y - Time.deltaTime / scale_speed;
		
       	gameObject.transform.rotation = Quaternion.Euler(actual_rotation);
		gameObject.transform.localScale = new Vector3(actual_scale.x, actual_scale.y, transform.localScale.z);

		// Crossing a limit reverses the direction and draws a new speed.
		if ((rotate.z > 0 && actual_rotation.z > rotate.z) || 
		    (rotate.z < 0 && actual_rotation.z < rotate.z))
		{
			rotate.z = -rotate.z;
			rotation_speed = Random.Range(0.006f, 0.011f);
		}
		
		if ((scale.y > 0 && actual_scale.y > init_scale + scale.y) || 
		    (scale.y < 0 && actual_scale.y < init_scale + scale.y))
		{
			scale.y = -scale.y;
			scale_speed = Random.Range(0.1f, 0.3f);
		}
	}
}
