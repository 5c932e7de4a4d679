/*
 * Moves the enemy left in bursts: while canmove is set it walks until Steps has been called steps
 * times, then idles for idle_time seconds before the count resets. The animator state is 1 while
 * walking and 0 while idling.
 */
using UnityEngine;

public class EnemyMoveTutorial : MonoBehaviour {

	public float movementSpeed;
	public float idle_time;
	public float cd;

	public int steps;
	int given_steps;

	public bool canmove;
	public bool ismoving;

	void Update(){
		if (canmove) {


			if (given_steps < steps) {
				gameObject.transform.rotation = Quaternion.identity;
				transform.Translate (Vector3.left * movementSpeed * Time.deltaTime);
				gameObject.GetComponent<Animator> ().SetInteger ("state", 1);
				ismoving = true;
			} else {
				gameObject.GetComponent<Animator> ().SetInteger ("state", 0);
				// cd counts down from idle_time, set in Steps; once it falls below zero,
				// given_steps resets and walking resumes.
				if (cd < 0)
					given_steps = 0;
				else
					cd -= Time.deltaTime;

				ismoving = false;
			}
		}
	}

	public void Steps(){
		given_steps++;
		if (given_steps >= steps)
			cd = idle_time;
	}

	public void setMovementSpeed(float value){
		movementSpeed = value;
	}
	public float getMovementSpeed(){
		return movementSpeed;
	}

}
