/*
 * Animates a pointing hand for each tutorial step. HandTeach places it at a start point chosen for
 * the step, and after a half-second hidden pause Repeat shows it and restarts the animation. Once
 * Move is called, the hand glides toward the step's target. PinchOut hides it for five seconds
 * before the gesture repeats.
 */
using UnityEngine;

public class HandTutorial : MonoBehaviour {
	public GameTutorial tscr;
	private Vector3 from;
	private Vector3 to;
	private bool repeat;
	public SpriteRenderer sprite;
	public Animator anim;
	private int index;
	private bool lerp;
	private float timer = 2f;
	private float repeat_in = -1;
	
	void Update(){
		if(lerp){
			if(sprite.renderer.enabled==false)
				sprite.renderer.enabled = true;

			// The fraction deltaTime/timer grows as timer falls. When timer reaches 0 the fraction
			// exceeds 1, and Lerp, which clamps, snaps the hand onto the target.
			transform.position = Vector3.Lerp(transform.position, to, Time.deltaTime/timer);
			timer = Mathf.Clamp(timer -  Time.deltaTime, 0f, 2f);
			// Arrival is judged on x alone, to the hundredth.
			if(Mathf.Round(gameObject.transform.position.x*100) == Mathf.Round(to.x*100)){
				if(index == 3)
					anim.SetInteger("state", 3);
				else
					anim.SetInteger("state",1);
			}
		}
		else if(repeat_in>=0)
		{
			sprite.renderer.enabled = false;
			anim.enabled = false;
			repeat_in-=Time.deltaTime;
			if(repeat_in<=0)
				Repeat();
		}
	}
	
	public void HandTeach(int i){
		enabled = true;
		index = i;
		gameObject.transform.localScale = new Vector3(2.2f,2.2f,1);
		sprite.renderer.enabled = false;
		timer = 2f;
		// The hand stays hidden for half a second, then Repeat shows it at the start point.
		repeat_in = 0.5f;
		lerp= false;
		switch (i)
		{
		case 1:
			// Casting to Vector2 drops z to 0, so the hand sits at z 0.
			from = (Vector2)tscr.guarimbero1.transform.position;
			to = (Vector2)tscr.tiles_guarimberos[1].transform.position;
			to.y += 0.75f;
			anim.SetInteger("state",0);
			break;
		case 2: 
			from = tscr.getCacerola();
			from.x += 0.75f;
			from.y += 1f;
			to = from;
			anim.SetInteger("state",0);
			break;
		case 3: 
			from = tscr.getCacerola();
			from.x += 0.3f;
			to = (Vector2)tscr.retire.transform.position;
			anim.SetInteger("state",2);
			break;
		case 4:
			from = (Vector2)tscr.guarimbero1.transform.position;
			to = (Vector2)tscr.tiles_guarimberos[1].transform.position;
			to.y += 0.75f;
			anim.SetInteger("state",0);
			break;
		case 5: 
			from = tscr.getCacerola();
			from.x += 0.75f;
			from.y += 1f;
			to = from;
			anim.SetInteger("state",0);
			break;
		case 6:
			from = (Vector2)tscr.guarimbero2.transform.position;
			to = (Vector2)tscr.tiles_guarimberos[1].transform.position;
			to.y += 0.75f;
			anim.SetInteger("state",0);
			break;
		case 7:
			from = (Vector2) tscr.attack.transform.position;
			to = from;
			anim.SetInteger("state",0);
			gameObject.transform.Rotate(new Vector3(0,0,100));
			break;
		case 8:
			from = (Vector2)tscr.guarimbero1.transform.position;
			to = (Vector2)tscr.tiles_objects[1].transform.position;
			to.y += 0.75f;
			anim.SetInteger("state",0);
			gameObject.transform.Rotate(new Vector3(0,0,-100));
			break;
		case 9:
			from = tscr.getLanzaPiedras();
			to = from;
			anim.SetInteger("state",0);
			break;
		case 10:
			// Destroy takes effect after this frame, so the lines below still run.
			Destroy(gameObject);
			break;
		}
		gameObject.transform.position = from;
		anim.enabled = true;
	}
	public void Move(){
		lerp = true;
	}
	
	public void PinchOut(){
		repeat_in = 5f;
		lerp = false;
	}
	/// <summary>
	/// Step 3 restarts in animator state 2, as HandTeach set it; every other step restarts in state
	/// 0.
	/// </summary>
	private void Repeat(){
		anim.Rebind();
		if(index == 3)
			anim.SetInteger("state",2);
		else
			anim.SetInteger("state",0);
		gameObject.transform.position = from;
		timer = 2f;
		sprite.renderer.enabled = true;
		anim.enabled = true;
	}
}
