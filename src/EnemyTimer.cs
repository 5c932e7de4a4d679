/*
 * Draws a level progress bar. On start it shows the level's two boss sprites and sums every wave's
 * duration plus 20 seconds. Each frame it moves the timer marker from sp1's right edge toward its
 * left edge and splits the bar between sp1 and sp2 through their _Width shader values.
 */
using UnityEngine;

public class EnemyTimer : MonoBehaviour {

	public float x;
	
	public SpriteRenderer sp1;
	public SpriteRenderer sp2;

	public SpriteRenderer boss1;
	public SpriteRenderer boss2;

	public GameObject timer;
	
	float left;
	float right;

	Vector3 timer_pos;
	float diff;

	float total_time;
	float timing;

	public GameLogic gamelogic;
	public ScreenRelativePosition screenRel;
	public TableBossLevel bosses;

	void Start () {

		boss1.sprite = bosses.fucking_boss1;
		boss2.sprite = bosses.fucking_boss2;

		left = sp1.bounds.min.x;
		right = sp1.bounds.max.x;
		diff = right - left;
		timer_pos = timer.transform.position;

		total_time = TotalTime()+20;
	}

	void Update () {
		timing += Time.deltaTime;
		// x is the elapsed fraction clamped to 0..1; for example, 30 s of a 60 s total puts the
		// marker at right - diff * 0.5.
		x = timing / total_time;

		if (x > 1)
			x = 1;
		else if (x < 0)
			x = 0;
	

		timer_pos.x = right-diff*x;

		timer.transform.position = timer_pos;
	
		sp1.material.SetFloat("_Width", x);
		sp2.material.SetFloat("_Width", 1-x);
	}

	float TotalTime(){

		float sum=0;

		for (int i = 0; i < gamelogic.waves_array.Length; i++) {
			sum += gamelogic.waves_array[i].WaveDuration();
		}

		return sum;
	}

	public void Restart(){
		timing = 0;
	}

}
