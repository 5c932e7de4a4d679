/*
 * Runs a tear-gas canister: after LacrimogenaCollide, the smoke lasts for lifetime seconds, then
 * its alpha and the gas audio fade over the particle duration before the collider and smoke are
 * destroyed and the Animator is set to "empty". While that runs, AlternateOrders blinks the
 * sprite, and a tap only counts during the short material-2 phase; two counted taps set the
 * Animator's "return" flag. MoveToReturn passes the stored camera limit to ProyectileFly and
 * starts ReturnLacrimogena, which moves the object until it passes that limit. islifetimeDowning
 * links the countdown, the blink loop and the restart in OnEnable.
 */
using UnityEngine;
using System.Collections;

public class LacrimogenaBehavior : MonoBehaviour {

	public ParticleSystem smoke;
	public bool smoking = false;
	private float speed;
	private float rotation;
	private float camera_limit;
	public float lifetime;
	/// <summary>
	/// Tick length in seconds for both countdowns; e.g. lifetime 1.0 falls to 0.66, 0.32 and then
	/// -0.02, so the gas lasts three ticks, about 1.02 s.
	/// </summary>
	private float life_yield = 0.34f;
	public Material spriteMaterial1;
	public Material spriteMaterial2;
	public int orderSortingLayer1;
	public int orderSortingLayer2;
	public SpriteRenderer sprite;
	public ProyectileFly proyectileFlyScr;
	private bool canReturn;
	public AudioSource gasAudio;
	bool islifetimeDowning;
	int returnTouches = 0;

	void Start(){
		Vector3 smoke_position = transform.position;
		smoke_position.z = -9;
		transform.position = smoke_position;

		smoke_position = smoke.transform.position;
		smoke_position.z = 0;
		smoke.transform.position = smoke_position;

		// The integer overload excludes 3, so one of red, green or blue is zeroed and the other
		// two are random, always at alpha 0.16.
		int color = Random.Range(0, 3);
		switch(color){
		case 0: smoke.startColor = new Vector4(0, Random.Range(0.0f, 1.0f), Random.Range(0.0f, 1.0f),0.16f); break;
		case 1: smoke.startColor = new Vector4(Random.Range(0.0f, 1.0f), 0, Random.Range(0.0f, 1.0f),0.16f); break;
		case 2: smoke.startColor = new Vector4(Random.Range(0.0f, 1.0f), Random.Range(0.0f, 1.0f),0,0.16f); break;
		}

	}

	public void LacrimogenaCollide(float sp, float camera, ProyectileFly pfScr){
		smoking = true;
		speed = sp;
		pfScr.rotate = -pfScr.rotate;
		camera_limit = camera;
		StartCoroutine (LifetimeDown ());
		StartCoroutine (AlternateOrders ());
	}

	IEnumerator LifetimeDown(){
		islifetimeDowning = true;
		while (lifetime > 0) {
			lifetime = lifetime - life_yield;
			yield return new WaitForSeconds(life_yield);
		}
		smoke.loop = false;
		float destroy_time = smoke.duration;
		Color color = smoke.startColor;
		// Alpha drop per tick, chosen so alpha ends near zero after the particle duration; e.g.
		// duration 5 and alpha 0.16 give 0.01088 per tick over 15 ticks.
		float prc = (life_yield / destroy_time) * color.a;
		while(destroy_time > 0){
			color.a = color.a - prc;
			smoke.startColor = color;

			destroy_time = destroy_time - life_yield;
			// Volume tracks the remaining fraction of the fade, e.g. 4.66 / 5 = 0.93 after the
			// first tick.
			gasAudio.volume = destroy_time / smoke.duration;
			yield return new WaitForSeconds(life_yield);
		}
		SetMaterial1 ();
		Destroy (collider2D);
		Destroy (smoke.gameObject);
		GetComponent<Animator> ().SetBool("empty", true);
		// The canister is empty: the blinking ends and OnEnable starts nothing again.
		islifetimeDowning = false;
	}

	/// <summary>
	/// Stopping coroutines here means LifetimeDown and the blinking must be restarted by OnEnable,
	/// which is why islifetimeDowning is tracked.
	/// </summary>
	private void OnDisable(){
		if (gameObject.GetComponent<Animator> ()) {
			StopAllCoroutines();
		}
	}

	private void OnEnable(){
		if (islifetimeDowning) {
			StartCoroutine("LifetimeDown");
			StartCoroutine(AlternateOrders());
		}
	}

	private void OnMouseDown()
	{
		if (smoking && canReturn) {
			// Taps add up across blink windows and the count is never reset, so the two taps need
			// not be consecutive.
			returnTouches++;
			if (returnTouches >= 2){
				GetComponent<Animator> ().SetBool ("return", true);
				Destroy (gameObject.collider2D);
			}
		}
	}

	IEnumerator ReturnLacrimogena(){
		while (true) {
			transform.Translate (Vector3.right * speed * Time.deltaTime);
			// Compares world x with the limit stored by LacrimogenaCollide; once past it, the
			// smoke stops looping and the object is destroyed 5 s later.
			if (Mathf.Abs(gameObject.transform.position.x) > camera_limit) {
				smoke.loop = false;
				yield return new WaitForSeconds (5);
				Destroy(gameObject);
			}
			yield return null;
		}
	}

	public void MoveToReturn(){
		proyectileFlyScr.SetFly(camera_limit);
		StartCoroutine (ReturnLacrimogena ());
		Destroy (gameObject.GetComponent<Animator> ());
	}

	public void Destroy(){
		Destroy (gameObject);
	}

	/// <summary>
	/// Material 2 lasts 0.02 s and material 1 lasts 0.1 s, making a blink with a short tap window,
	/// until the smoke has faded.
	/// </summary>
	IEnumerator AlternateOrders(){
		while (islifetimeDowning) {
			if (sprite.sortingOrder == orderSortingLayer1) {
				sprite.material = spriteMaterial2;
				sprite.sortingOrder = orderSortingLayer2;
				canReturn = true;
				yield return new WaitForSeconds(0.02f);
			} else {
				sprite.material = spriteMaterial1;
				sprite.sortingOrder = orderSortingLayer1;
				canReturn = false;
				yield return new WaitForSeconds(0.1f);
			}

		}
	}

	public void SetMaterial1(){
		sprite.material = spriteMaterial1;
		sprite.sortingOrder = orderSortingLayer1;
	}
}
