/*
 * Sets up one level marker on the world map. It writes its localized name into the level data,
 * disables the marker unless the previous level is completed, and lights up to three stars from
 * the saved score. Pressing shrinks the marker, and releasing it with the map scrolled less than a
 * tenth of the viewport selects the level and opens LevelSelectedMenu.
 */
using UnityEngine;

public class LevelWorldMapData : MonoBehaviour {

	public int index;
	public string[] name_languages;
	public GameObject guarimbearButton;
	public bool collide;
	
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public Sprite star_active;
	
	Level data;
	
	void Start(){
		GameControl.control.levels[index].name[GameControl.control.language] = name_languages[GameControl.control.language];
		collide = true;
		
		// Level 0 is always unlocked; every other level needs the previous one completed.
		if (index > 0) {
			if(!GameControl.control.levels[index-1].isCompleted()){
				gameObject.collider2D.enabled = false;
				gameObject.GetComponentInChildren<SpriteRenderer>().color = Color.white;
				collide = false;
			}
		}
		
		if (GameControl.control.levels[index].isCompleted()) {
			data = GameControl.control.levels[index];
			Vector2 wp = gameObject.transform.position;
			wp.y += 0.7f;
			
			// Stars nest, e.g. with thresholds 100, 200 and 300, a score of 250 lights star1 and
			// star2.
			if (data.isCompleted() && data.getScore() >= data.getOneStarScore()) {
				star1.GetComponent<SpriteRenderer>().sprite = star_active;
				star1.GetComponent<SpriteRenderer>().color = Color.white;
				
				if (data.getScore() >= data.getTwoStarScore()) {
					star2.GetComponent<SpriteRenderer>().sprite = star_active;
					star2.GetComponent<SpriteRenderer>().color = Color.white;
					
					if (data.getScore() >= data.getThreeStarScore()) {
						star3.GetComponent<SpriteRenderer>().sprite = star_active;
						star3.GetComponent<SpriteRenderer>().color = Color.white;
					}
				}
			}
		}
	}

	Vector2 dragposition;
	float sz = .1f;

	void OnMouseDown(){
		gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x - sz, gameObject.transform.localScale.y - sz, transform.localScale.z);
	// The viewport position is stored, so dragging the camera between press and release shifts it.
	dragposition=Camera.main.WorldToViewportPoint(gameObject.transform.position);
	}
	
	void OnMouseUp(){
		// A shift below 0.1 of the viewport width counts as a tap rather than a map drag.
		if(Mathf.Abs(dragposition.x-Camera.main.WorldToViewportPoint(gameObject.transform.position).x)<.1){
			GameControl.control.setCurrentLevel(index);
			GameObject.Find("LevelSelectedMenu").GetComponent<LevelSelectedData>().enabled=true;
			GameObject.Find("LevelSelectedMenu").GetComponent<LevelSelectedData>().SetData();
			GameObject.Find("LevelSelectedMenu").GetComponent<ShowHideMenu>().Show();
		}
		// Undoes the press shrink whether or not the level was selected.
		gameObject.transform.localScale = new Vector3(gameObject.transform.localScale.x + sz, gameObject.transform.localScale.y + sz, transform.localScale.z);
	}
	
}
