/*
 * Lets the player drag a tower or item from a button onto a tile. Pressing spawns a copy of
 * objShadow, dragging moves it with the mouse, lights free tiles and asks setscr for a placement
 * shadow, and releasing asks setscr.PlaceTower to place obj. For towers, when PlaceTower returns
 * true a cooldown starts: Update grows fillObject's Y scale, then re-enables the animator, marks
 * the button usable and disables itself. For items, usability follows items.quantity, which drops
 * by one on each such placement.
 */
using UnityEngine;

public class DragToTileTutorial : MonoBehaviour {

	public int index; //Index in array of TowerPosition Script.
	
	[SerializeField] float x;
	[SerializeField] float y;

	public GameObject obj;
	public GameObject objShadow;
	public SetTowerTutorial setscr;
	[SerializeField] GameObject dragTower;

	public GameObject fillObject;
	public float filledYsize;
	public Vector3 zeroVector;

	public float Cooldown;
	float cd;
	Vector3 vector_percentage;

	bool canSet;

	public bool isItem;			//item and not towers
	public ItemsQuantityTutorial items;
	public Material material_active;
	public Material material_inactive;
	public SpriteRenderer render;
	public Animator animer;
	bool anim;
	public int price;
	GameObject[] tiles;

	public TextMesh price_text;

	// Use this for initialization
	void Start () {
		anim = true;
		canSet = false;
		cd = 0;
		tiles = GameObject.FindGameObjectsWithTag ("Tile");
		if(!isItem){
			zeroVector.z = fillObject.transform.localScale.z;
			vector_percentage = zeroVector;
			price_text.text = price.ToString ();
		}

	}
	

	void Update () {

		if(cd>0 && !isItem){
			cd -= Time.deltaTime;

			// The fill grows from 0 to filledYsize as cd counts down; for example, Cooldown 10 and
			// cd 4 give 0.6 * filledYsize.
			vector_percentage.y = (Cooldown-cd)/Cooldown * filledYsize;
			fillObject.transform.localScale = vector_percentage;
		}
		else if(!isItem){
			if(anim){
				animer.Rebind();
				animer.enabled = true;
				anim = false;
			}

			canSet = true;
			render.material = material_active;
			// Disabling the component stops Update until OnMouseUp or Reset sets enabled again;
			// anim makes the animator rebind only once per cooldown.
			enabled = false;
		}

	}

	void OnMouseDown(){

		// The else binds to the inner if, so for items canSet just mirrors whether quantity is
		// positive; for towers canSet keeps whatever Update or OnMouseUp last set.
		if (isItem)
		if (items.quantity > 0)
			canSet = true;
		else
			canSet = false;

		if (canSet) {

			// Drops any shadow left from an earlier press so only one follows the mouse.
			if (dragTower != null)
				Destroy (dragTower);

			Vector3 object_pos = new Vector3 (transform.position.x, transform.position.y, -10);

			dragTower = Instantiate (objShadow, object_pos, Quaternion.identity) as GameObject;
		}

	}


	void OnMouseDrag(){
		if (canSet) {
			if (dragTower!=null ) {

				x = Input.mousePosition.x;
				y = Input.mousePosition.y;

				ShowAvailableTiles ();

				// The depth given makes the converted point land at world z = -9 for a camera
				// looking along +Z.
				dragTower.transform.position = Camera.main.ScreenToWorldPoint(new Vector3 (x, y, -9-Camera.main.transform.position.z));

				setscr.MakeShadow(objShadow, price);

			}
		}
	}

	void OnMouseUp(){
		if(dragTower!=null){
			Destroy(dragTower);
			
			// PlaceTower's result is inverted: true leaves canSet false, which starts the cooldown
			// or spends an item below.
			canSet = !setscr.PlaceTower (obj, price, index);

			if (!canSet && !isItem) {
				cd = Cooldown;

				fillObject.transform.localScale = zeroVector;
				render.material = material_inactive;
				animer.enabled = false;
				anim = true;
				enabled = true;
			}
			else if(!canSet)
			if(--items.quantity <= 0){
				render.material = material_inactive;
			}

			setscr.DestroyShadow();

			HideAvailableTiles();
		}
	}

	void ShowAvailableTiles(){
		for (int i = 0; i < tiles.Length; i++) {
			if(!tiles[i].GetComponent<TileTaken>().isTaken)
				tiles[i].GetComponent<ShowTileTutorial>().ShowTile();
		}
	}

	public void HideAvailableTiles(){	//To be accessed if player stops dragging
		for (int i = 0; i < tiles.Length; i++) {
			tiles[i].GetComponent<ShowTileTutorial>().HideTile();
		}
	}

	/// <summary>
	/// Puts a tower button back into cooldown from outside, the same way a placement does; item
	/// buttons are left unchanged.
	/// </summary>
	public void Reset(){
		if(!isItem){
			canSet = false;
			cd = Cooldown;
			fillObject.transform.localScale = zeroVector;
			render.material = material_inactive;
			animer.enabled = false;
			anim = true;
			enabled = true;
		}
	}

}
