/*
 * Slides a menu between a point offset by x and y from the main camera and a hidden point off one
 * side of the view, easing toward it each frame. Show also centres and turns on the blackground
 * and switches off the colliders of the level-tagged objects found; Hide turns the blackground off
 * and restores each level collider from its LevelWorldMapData.collide flag.
 */
using UnityEngine;

public class ShowHideMenu : MonoBehaviour 
{  
	public enum Direction {LEFT, RIGHT, UP, DOWN}
	public GameObject menu;
	public GameObject blackground;

	public float x, y;

	public bool move; 
	public bool show;

	private Vector3 pos;
	public Direction direction;
	
	private float hidePosY, hidePosX;

	private Camera camera;

	private float animSpeed;


	// Use this for initialization
	void Start () 
	{
		camera = Camera.main;
		pos = this.gameObject.transform.position;
		move= false;
		show= false;
	}
  
	// Update is called once per frame
	void Update () 
	{
		if (move)
		{
			// Each frame covers deltaTime/animSpeed of the remaining gap: at 60 fps Hide's 0.05
			// moves about a third, Show's 0.1 about a sixth. Vector3 == is approximate, which lets
			// the move end.
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, pos, Time.deltaTime / animSpeed);
			
			if (gameObject.transform.position == pos)
			{
				move = false;
			}
		}
		else if (!show)
		{
			// While hidden and still, the menu is snapped to the hide point each frame so it
			// follows the camera.
			GetHidePos();
			gameObject.transform.position = pos;
		}

	}

	void OnBecameInvisible()
	{
		//Dont move when invisible
		move = false;
	}

	void GetHidePos(){
		switch (direction)
		{
		case Direction.UP:
			hidePosY = Camera.main.orthographicSize*3 + Camera.main.transform.position.y;
			pos = new Vector3(
				camera.transform.position.x,
				hidePosY,
				pos.z
				);
			break;
			
		case Direction.DOWN:
			hidePosY = -Camera.main.orthographicSize *3 + Camera.main.transform.position.y;
			pos = new Vector3(
				camera.transform.position.x, 
				hidePosY,
				pos.z
				);
			break;
			
		case Direction.LEFT:
			// Twice orthographicSize times width over height is a full view width: size 5 at 1920
			// by 1080 gives about 17.8 units from the camera centre; UP and DOWN use 1.5 view
			// heights.
			hidePosX = -(Camera.main.orthographicSize*2*Screen.width/Screen.height) + Camera.main.transform.position.x;
			pos = new Vector3(
				hidePosX,
				camera.transform.position.y,
				pos.z
				);
			break;
			
		case Direction.RIGHT:
			hidePosX = Camera.main.orthographicSize*2*Screen.width/Screen.height + Camera.main.transform.position.x;
			pos = new Vector3(
				hidePosX,
				camera.transform.position.y,
				pos.z
				);
			break;
		}
	}
	public void Hide()
	{
		GetHidePos ();
		animSpeed = 0.05f;
		move = true;
		show= false;

		blackground.collider2D.enabled = false;
		blackground.GetComponent<SpriteRenderer>().enabled = false;
		GameObject[] levels = GameObject.FindGameObjectsWithTag("level");
		for (int i = 0; i < levels.Length; i++) {
		    levels[i].collider2D.enabled =
		        levels[i].GetComponent<LevelWorldMapData>().collide;
		}
	}
	public void Show()
	{
		pos =  new Vector3(
			Camera.main.transform.position.x + x,
			Camera.main.transform.position.y + y,
			pos.z
            );
		animSpeed = 0.1f;
		move = true;
		show = true;
		blackground.transform.position = 
			new Vector3(Camera.main.transform.position.x, 
			            Camera.main.transform.position.y, 
			            blackground.transform.position.z);
		blackground.collider2D.enabled = true;
		blackground.GetComponent<SpriteRenderer>().enabled = true;
		GameObject[] levels = GameObject.FindGameObjectsWithTag("level");
		for (int i = 0; i < levels.Length; i++) {
			levels[i].collider2D.enabled =false;
		}
	}
}
