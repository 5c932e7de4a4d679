/*
 * Places units and objects on grid tiles and shows a translucent preview while the cursor hovers.
 * MakeShadow and PlaceTower each raycast under the mouse, keep the hit tile in Tile, and call a
 * GetYPosIndex method. That method returns a row index into the prefab's YaxisPosition.pos and, as
 * a side effect, sets bridge and distance_tall for that row, so it must run before either field is
 * read. A positive price takes the unit path; otherwise the object path is used.
 */
using UnityEngine;


public class SetTower : MonoBehaviour {

	public GameObject Tile;
	public Energy escr;
	private TileTaken tscr;
	private GameObject shadow;
	private GameObject bridge;
	public GameObject bridge1;
	public GameObject bridge2;
	public GameObject bridge3;
	public GameObject bridge4;
	public GameObject bridge5;
	private Vector3 shadowLastPos;
	private float distance_tall;
	public AudioSource drop_object_audio;
	

	/// <summary>
	/// Returns true only when the tile under the cursor is free and energy covers the price, and
	/// energy is deducted before spawning. A raycast that hits nothing leaves Tile as it was from
	/// the previous call.
	/// </summary>
	public bool PlaceTower(GameObject obj, int price, int array_index)
	{
		Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		RaycastHit2D hit = Physics2D.Raycast(pos, Vector2.zero);

		if (hit.collider != null) {
			if (hit.transform.tag == "Tile") {
				Tile = hit.transform.gameObject;
			} else {
				Tile = null;
			}
		}

		if (Tile != null) {
			tscr = Tile.GetComponent<TileTaken> ();
			if (!tscr.isTaken && escr.energy >= price) {
				escr.EnergyOut (price);
				Vector3 tile_pos = Tile.transform.position;
				tile_pos.z += 0.1f;

				// The tile's y is replaced by the prefab's own height for that row, so each prefab
				// can sit at its own height per row.
				if(price > 0)
					tile_pos.y = obj.GetComponent<YaxisPosition>().pos[GetYPosIndexGuarimbero(tile_pos.y)];
				else
					tile_pos.y = obj.GetComponent<YaxisPosition>().pos[GetYPosIndexObject(tile_pos.y)];


				if(price > 0){
					Vector3 child_pos = tile_pos;
					// The unit is spawned off to the left at x -10, while the tile's x is handed
					// to its GuarimberoMovement as position.
					child_pos.x = -10f;
					tscr.Tower = (GameObject) Instantiate (obj, child_pos, Quaternion.identity);
					tscr.Tower.GetComponent<GuarimberoMovement>().position = tile_pos.x;

					tscr.Tower.GetComponent<PassTheBridge>().bridge = bridge;
					bridge.SetActive(true);
					tscr.Tower.GetComponent<Tile>().tile = tscr;

					GameControl.control.guarimberoStore[GameControl.control.guarimberos[array_index].getStoreIndex()].addOneTimeCreated();
				}
				else
				{
					tscr.Tower = (GameObject) Instantiate (obj, tile_pos, Quaternion.identity);
					tscr.Tower.GetComponent<Tile>().tile = tscr;
					
					GameControl.control.objectsOwned[GameControl.control.objectsGuarimba[array_index].getIndexObjectEquipped()].addOneTimeCreated();

					drop_object_audio.Play();
				}


				if (price != 0) 
				{
					GameControl.control.achievements.addFoodConsumed(price);
					tscr.Tower.GetComponent<Price>().SetPrice(price);
				}
				else 
				{
					// Objects are scaled by distance_tall squared, and the collider is scaled the
					// other way by the same excess. Example: a row at y -2.2 gives 1.0375, which
					// squared is about 1.0764. The collider's center and size are multiplied by
					// about 0.924, then the transform grows by 1.0764.
					distance_tall *= distance_tall;
					BoxCollider2D objCollider = tscr.Tower.GetComponent<BoxCollider2D>();
					
					if(distance_tall > 1)
					{
						objCollider.center -= objCollider.center * (distance_tall - 1);
						objCollider.size -= objCollider.size * (distance_tall - 1);
					}
					else
					{
						objCollider.center += objCollider.center * (1 - distance_tall) ;
						objCollider.size += objCollider.size * (1 - distance_tall) ;
					}


				}


				tscr.Tower.GetComponent<Health>().restoreHealth();
				tscr.isTaken = true;
				tscr.Tower.transform.localScale = tscr.Tower.transform.localScale * distance_tall;
				Destroy (shadow);
				return true;




			}
			// Reached when the tile is taken or energy is short; EnergyLeft is signalled only for
			// the shortage.
			if(escr.energy < price)
			{
				escr.EnergyLeft ();
				return false;
			}
			return false;
		} 
		return false;
	}

	/// <summary>
	/// Creates the preview on the first free tile hovered and moves it when the hovered tile
	/// changes, hiding that tile's ShowTile each time. Hitting an Income collider collects it and
	/// keeps the previous Tile.
	/// </summary>
	public void MakeShadow(GameObject obj, int price){

		Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		RaycastHit2D hit = Physics2D.Raycast(pos, Vector2.zero);
		


		if (hit.collider != null) {
			if (hit.transform.tag == "Tile") {
				Tile = hit.transform.gameObject;
			} else if (hit.transform.tag == "Income") {
				hit.transform.gameObject.GetComponent<IncomeShoot>().IncreaseAndDestroy();
			} else {
				Tile = null;
				if(shadow!=null)
					Destroy(shadow);
			}
		}

		if (Tile != null) {
			tscr = Tile.GetComponent<TileTaken> ();
			if (!tscr.isTaken) {
				
				if(shadow != null){
					if(Tile.transform.position != shadowLastPos){
						
						Vector3 shadow_pos = new Vector3(Tile.transform.position.x, Tile.transform.position.y, -1f);

						if(price > 0)
							shadow_pos.y = obj.GetComponent<YaxisPosition>().pos[GetYPosIndexGuarimbero(shadow_pos.y)];
						else
							shadow_pos.y = obj.GetComponent<YaxisPosition>().pos[GetYPosIndexObject(shadow_pos.y)];


						
						tscr.GetComponent<ShowTile> ().Hide ();
						shadow.transform.position = shadow_pos;
						shadow.transform.localScale = obj.transform.localScale * distance_tall;
					}
				}else{
					
					Vector3 child_pos = new Vector3(Tile.transform.position.x, Tile.transform.position.y, -1f);
					shadowLastPos = child_pos;

					if(price > 0)
						child_pos.y = obj.GetComponent<YaxisPosition>().pos[GetYPosIndexGuarimbero(child_pos.y)];
					else
						child_pos.y = obj.GetComponent<YaxisPosition>().pos[GetYPosIndexObject(child_pos.y)];


					tscr.GetComponent <ShowTile>().Hide();
					shadow = (GameObject) Instantiate (obj, child_pos, Quaternion.identity);
					SpriteRenderer shadow_sprite = shadow.GetComponent<SpriteRenderer>();
					// The 70% alpha marks the copy as a preview.
					shadow_sprite.color = new Color (1f, 1f, 1f, 0.70f); 
					shadow.transform.localScale = shadow.transform.localScale * distance_tall;

				}
				
			}
		} 

		

	}

	public void DestroyShadow(){
		if (shadow != null) {
			Destroy (shadow);
		}
	}

	private int GetYPosIndexGuarimbero(float tile_pos)
	{
		// Tile y is matched in hundredths to absorb float error: y 0.8 rounds to 80, giving row 1,
		// bridge2 and distance_tall 0.95. Unmatched heights fall back to row 2 and leave bridge
		// and distance_tall unchanged.
		int ypos_int = (int) Mathf.Round(tile_pos * 100);
		switch(ypos_int)
		{
		case 232: 
			bridge = bridge1;
			distance_tall = 0.9f;
			return 0;
			
		case 80: 
			bridge = bridge2;
			distance_tall = 0.95f;
			return 1;
			
		case -70:
			bridge = bridge3;
			distance_tall = 1f;
			return 2;
			
		case -220:
			bridge = bridge4;
			distance_tall = 1.05f;
			return 3;
			
		case -370: 
			bridge = bridge5;
			distance_tall = 1.1f;
			return 4;
		}

		return 2;
	}

	private int GetYPosIndexObject(float tile_pos)
	{
		int ypos_int = (int) Mathf.Round(tile_pos * 100);
		switch(ypos_int)
		{
		case 232: 
			bridge = bridge1;
			distance_tall = 0.85f;
			return 0;
			
		case 80: 
			bridge = bridge2;
			distance_tall = 0.9125f;
			return 1;
			
		case -70:
			bridge = bridge3;
			distance_tall = 0.975f;
			return 2;
			
		case -220:
			bridge = bridge4;
			distance_tall = 1.0375f;
			return 3;
			
		case -370: 
			bridge = bridge5;
			distance_tall = 1.10f;
			return 4;
		}
		
		return 2;
	}


}
