/*
 * Moves the object up and down above its starting height without stopping. Each instance picks its
 * own random speed and bounce height at Start.
 */
using System;
using UnityEngine;


public class BannerBounce:MonoBehaviour
{
	private Vector3 initpos;
	private Vector3 bouncepos;
	private Vector3 actualpos;
	private float maxy;
	private float speed;

	private void Start ()
	{
		initpos=bouncepos=actualpos=gameObject.transform.position;
		speed=UnityEngine.Random.Range(2f,4f);
		maxy=UnityEngine.Random.Range(0.1f,0.25f);
	}
	
	private void Update ()
	{
		// The target flips to the top once the object is at or below its start height, and back to
		// the start height once it reaches the top.
		if(gameObject.transform.position.y<=initpos.y)
		{
			bouncepos.y=initpos.y+maxy;
		}
		else if(gameObject.transform.position.y>=bouncepos.y)
		{
			bouncepos.y=initpos.y;
		}

		if(bouncepos==initpos)
		{
			// When the target is the start height the object moves down. It moves 1/speed units
			// per second, so a speed of 2 gives 0.5 units per second.
			actualpos.y-=Time.deltaTime/speed;
		}
		else
		{
			actualpos.y+=Time.deltaTime/speed;
		}
		gameObject.transform.position=actualpos;
	}
}
