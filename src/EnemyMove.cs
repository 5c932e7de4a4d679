/*
 * Walks an enemy left in bursts. While canmove is set it translates at movementSpeed until the
 * animation-driven Steps count reaches steps, then idles for idle_time seconds before the count
 * resets. Move and idle sounds cross-fade through coroutines, and a hit fades both out. Other
 * scripts configure it through setInitMovement and the speed and step adjusters, and pause it with
 * stopMovement and allowMovement.
 */
using UnityEngine;
using System.Collections;

public class EnemyMove : MonoBehaviour {

	float movementSpeed;
	float idle_time;
	float cd;
	int steps;
	int given_steps;
	bool canmove;
	
	public bool ismoving;
	
	public AudioSource idleAudio;
	public AudioSource moveAudio;
	public AudioSource hitmoveAudio;
	
	void Update () {
		if (canmove) {
			if (given_steps < steps) {
				gameObject.transform.rotation=Quaternion.identity;
				// Scaled by deltaTime, so movementSpeed is in world units per second.
				transform.Translate(Vector3.left * movementSpeed * Time.deltaTime);
				gameObject.GetComponent<Animator>().SetInteger("state",1);
				
				ismoving=true;
				
				if (moveAudio && !moveAudio.isPlaying)
				{
					// Stopping all coroutines cancels any fade in progress, including a hit fade,
					// before the opposite fade starts.
					StopAllCoroutines();
					moveAudio.volume = 1;
					moveAudio.Play();
					StartCoroutine(FadeOutIdleAudio());
				}
			}
			else {
				gameObject.GetComponent<Animator>().SetInteger("state",0);
				if (idleAudio && !idleAudio.isPlaying)
				{
					StopAllCoroutines();
					idleAudio.volume = 1;
					idleAudio.Play();
					StartCoroutine(FadeOutMoveAudio());
				}
			
				// Once cd drops below zero the step count resets, so walking resumes on the next
				// frame.
				if (cd < 0) {
					given_steps = 0;
				}
				else {
					cd -= Time.deltaTime;
				}
				
				ismoving = false;
			}
		}
	}	
	
	//call on animation
	public void Steps() {
		given_steps ++;
		// Only the step that reaches steps starts the idle timer; with steps 3, the third call
		// sets cd = idle_time.
		if (given_steps == steps) {
			cd = idle_time;
		}
	}	
	
	IEnumerator FadeOutIdleAudio()
	    {
	        while (idleAudio.volume>0)
	        {
	            // Volume drops by 4 per second, so a fade from 1 takes about 0.25 s.
	            idleAudio.volume -= Time.deltaTime * 4;
	             yield return null;
	        }
	
	        moveAudio.volume = 1;
	        idleAudio.Stop();
	        idleAudio.volume = 0;
	}
	IEnumerator FadeOutMoveAudio()
	    {
	        while (moveAudio.volume>0)
	        {
	            moveAudio.volume -= Time.deltaTime * 4;
	             yield return null;
	        }
	
	        idleAudio.volume = 1;
	        moveAudio.Stop();
	        moveAudio.volume = 0;
	}
	
	IEnumerator FadeOutAudioOnHit()
	    {
	        // The non-short-circuit | keeps the loop running until both sources reach zero.
	        while (moveAudio.volume>0 | idleAudio.volume>0)
	        {
	            moveAudio.volume -= Time.deltaTime * 4;
				idleAudio.volume -= Time.deltaTime * 4;
	             yield return null;
	        }
	
	        idleAudio.volume = 0;
	        moveAudio.volume = 0;
			moveAudio.Stop();
			idleAudio.Stop();
	}	
	
	public void HitMovementSound(){
		hitmoveAudio.Play();
		StartCoroutine(FadeOutAudioOnHit());
	}
	
	public void setMovementSpeed(float value){
		movementSpeed = value;
	}
	public float getMovementSpeed(){
		return movementSpeed;
	}
	
	public void stopMovement(){
		canmove=false;
	}
	public void allowMovement(){
		canmove=true;
	}
	
	
	public void decreaseMovementSpeed(float value){
		movementSpeed = movementSpeed - value;
	}
	public void incrementMovementSpeed(float value){
		movementSpeed = movementSpeed + value;
	}
	public void multiplyMovementSpeed(float value){
		movementSpeed = movementSpeed * value;
	}
	
	public void setSteps (int value){
		steps = value;
	}
	public int getSteps(){
		return steps;
	}
	public void duplicateSteps(){
		// Doubles the burst length without touching given_steps.
		steps = steps * 2;
	}
	
	public void setInitMovement(float speed, int idleTime, int initSteps, bool move){
		movementSpeed = speed;
		// Whole seconds stored as a float.
		idle_time = idleTime;
		steps = initSteps;
		canmove = move;
	}
}
