/*
 * Rocks a table about z by alternating between roughly +4 and -4 degrees at random rates. A click
 * spawns a random boo above it and gives the boo a reference to this table, so the boo can call
 * HittedTable. That call plays a hit animation and a delayed sound, and it calls GameControl only
 * while the no_ads balance is not 1.
 */
using System;
using System.Collections;
using UnityEngine;

public class TableMovement:MonoBehaviour
{
	public BooData boo;
	public Animator anim;
	private Vector3 actual;
	private Vector3 rotate;
    public AdsManager adsManager;

	private float speed;
	private Vector3 boo_pos;

	private bool ads=true;
	

	private void Start ()
	{
		boo_pos=gameObject.transform.position+new Vector3(0f,1.35f,0);
		rotate=actual=Vector3.zero;
		rotate.z=(UnityEngine.Random.Range(0,2)==0)?(4):(-4);
		speed=UnityEngine.Random.Range(0.01f,0.1f);

		if(Soomla.Store.StoreInventory.GetItemBalance("no_ads")==1)
		{
			ads=false;
		}
	}
	
	private void Update ()
	{
		// The angle changes by deltaTime/speed degrees each frame. A speed of 0.05 gives 20
		// degrees per second.
		actual.z=(rotate.z>0)?(actual.z+Time.deltaTime/speed):(actual.z-Time.deltaTime/speed);
		gameObject.transform.rotation=Quaternion.Euler(actual);
		// After the angle passes the bound, the direction reverses and a new speed is drawn.
		if((rotate.z>0&&actual.z>rotate.z)||(rotate.z<0&&actual.z<rotate.z))
		{
			rotate.z=-rotate.z;
			speed=UnityEngine.Random.Range(0.01f,0.1f);
		}
	}

	private void OnMouseDown()
	{
		GameObject a=(GameObject)Instantiate(boo.boo_object[UnityEngine.Random.Range(0,boo.boo_object.Length)],boo_pos,Quaternion.identity);
		a.GetComponent<HitTable>().table=this;
	}

	private void SetIdle()
	{
		anim.enabled=false;
		anim.SetInteger("hit",0);
	}

	public void HittedTable()
	{
		anim.enabled=true;
		anim.Rebind();
		// The int overload of Random.Range excludes its maximum, so hit is 1 or 2.
		anim.SetInteger("hit",UnityEngine.Random.Range(1,3));
		
		
		if(ads)
		{
            GameControl.control.HitTable(); 
		}
		StartCoroutine(PlayHitAudio());
	}

	private IEnumerator PlayHitAudio()
	{
		// The sound starts 0.075 seconds after the hit.
		yield return new WaitForSeconds(0.075f);
		audio.Play();
	}
}
