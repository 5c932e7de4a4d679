/*
 * Shows a "+N seg" bonus pickup: setBonus(3) displays "+3 seg". Clicking it adds the time to the
 * game logic, frees the tile and starts the animator. The animator also starts on its own after 5
 * seconds.
 */
using UnityEngine;

public class TimeBonusCleanDaCity : MonoBehaviour {
	public Animator animator;
	public TileTaken tscr;
	public TextMesh text, text_shadow;
	private float time_bonus, cd = 5f;

	public void setBonus (float bonus) {
		time_bonus = bonus;
		string bonus_text = "+"+bonus+" seg";
		text.text = bonus_text;
		text_shadow.text = bonus_text;
	}
	
	// Update is called once per frame
	void Update () {
		cd -= Time.deltaTime;
		if (cd < 0f)
			animator.enabled = true;
	}

	void OnMouseDown(){
		animator.enabled = true;
		GameObject.Find ("GameLogic").GetComponent<GamelogicCleanDaCity> ().timeBonus (time_bonus);
		tscr.isTaken = false;
	}
}
