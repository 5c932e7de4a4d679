/*
 * Places towers and objects on tiles in the tutorial and shows a translucent preview of them. Both
 * placement methods raycast at the mouse and share Tile, which keeps its last value when the ray
 * hits nothing. MakeShadow creates or moves the preview; PlaceTower spends energy, spawns the real
 * object and destroys the preview.
 */
using UnityEngine;

public class SetTowerTutorial : MonoBehaviour {
	public GameObject Tile,bridge;
	public Energy escr;
	private TileTaken tscr;
	private GameObject shadow;
	private Vector3 shadowLastPos;
	public AudioSource drop_object_audio;
	
	/// <summary>
	/// Scale factor applied to the preview when it moves to another tile.
	/// </summary>
	private float distance_tall = 1.1f;
	
	public bool PlaceTower(GameObject obj, int price, int array_index){
		Vector2 touchPos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
		RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
		
		if(hit.collider!=null){
			if(hit.transform.tag == "Tile"){	
				Tile = hit.transform.gameObject; 
			}else{
				Tile = null; 
			}
		}
		
		if(Tile != null){
			tscr = Tile.GetComponent<TileTaken>();
			// Placement needs a free tile and enough energy. With too little energy, EnergyLeft is
			// called and false is returned; a taken tile returns false without that call.
			if(!tscr.isTaken && escr.energy >= price){
				escr.EnergyOut(price);
				
				//Tower position
				Vector3 pos = Tile.transform.position;			
				pos.z += 0.1f;
				// Height comes from entry 4 of the object's YaxisPosition, not from the tile.
				pos.y = obj.GetComponent<YaxisPosition>().pos[4];
				
				if(price > 0){
					Vector3 spawn_pos = pos;
					// Priced units spawn at x = -10, are given the tile's x as
					// GuarimberoMovement.position and enable the bridge; free objects appear on
					// the tile at once.
					spawn_pos.x = -10f;
					tscr.Tower = (GameObject) Instantiate(obj, spawn_pos, Quaternion.identity);
					tscr.Tower.GetComponent<GuarimberoMovement>().position = pos.x;
					tscr.Tower.GetComponent<PassTheBridge>().bridge = bridge;
					bridge.SetActive(true);
					tscr.Tower.GetComponent<Tile>().tile = tscr;
					GameControl.control.guarimberoStore[array_index].addOneTimeCreated();
				}else{
					tscr.Tower = (GameObject) Instantiate(obj, pos, Quaternion.identity);
					tscr.Tower.GetComponent<Tile>().tile = tscr;
					GameControl.control.objectsOwned[array_index].addOneTimeCreated();
					drop_object_audio.Play();
				}
				
				// Only priced placements count food consumed and store their price in the Price
				// component.
				if(price != 0){
					GameControl.control.achievements.addFoodConsumed(price);
					tscr.Tower.GetComponent<Price>().SetPrice(price);
				}
				tscr.Tower.GetComponent<Health>().restoreHealth();
				
				tscr.isTaken = true;
				tscr.Tower.transform.localScale = tscr.Tower.transform.localScale * 1.1f;
				
				Destroy(shadow);
				return true;
			}else if(escr.energy < price){
				escr.EnergyLeft();
				return false;
			}
			return false;
		}
		return false;
	}

	public void MakeShadow(GameObject obj, int price){
		Vector2 touchPos = new Vector2(Camera.main.ScreenToWorldPoint(Input.mousePosition).x, Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
		RaycastHit2D hit = Physics2D.Raycast(touchPos, Vector2.zero);
		
		if(hit.collider!=null){
			if(hit.transform.tag == "Tile"){	
				Tile = hit.transform.gameObject; 
			}else if(hit.transform.tag == "Income"){
				hit.transform.gameObject.GetComponent<IncomeShoot>().IncreaseAndDestroy();
			}else{
				Tile = null;
				if(shadow != null){
					Destroy(shadow);
				}
			}
		}

		if(Tile != null){
			tscr = Tile.GetComponent<TileTaken>();
			if(!tscr.isTaken){
				if(shadow != null){
					if(Tile.transform.position != shadowLastPos){
						Vector3 pos = new Vector3(Tile.transform.position.x,Tile.transform.position.y,-1f);
						pos.y = obj.GetComponent<YaxisPosition>().pos[4];
						// Hides the tile's own highlight while the preview covers it.
						tscr.GetComponent<ShowTileTutorial>().HideTile();
						
						shadow.transform.position = pos;
						shadow.transform.localScale = obj.transform.localScale * distance_tall;
					}
				}else{
					Vector3 pos = new Vector3(Tile.transform.position.x,Tile.transform.position.y,-1f);
					shadowLastPos = pos;
					pos.y = obj.GetComponent<YaxisPosition>().pos[4];
					tscr.GetComponent<ShowTileTutorial>().HideTile();
					
					shadow = (GameObject) Instantiate(obj, pos, Quaternion.identity);
					SpriteRenderer rend = shadow.GetComponent<SpriteRenderer>();
					// The preview is tinted white at 70 percent alpha and made 10 percent larger.
					rend.color = new Color(1f,1f,1f,0.7f);
					shadow.transform.localScale = shadow.transform.localScale * 1.1f;
					
				}
			}
		}				
	}
	
	public void DestroyShadow(){
		if(shadow != null){
			Destroy(shadow);
		}
	}
}
