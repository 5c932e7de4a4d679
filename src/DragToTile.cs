/*
 * Drives a placement button. For a guarimbero slot it loads the prefab and shadow named after the
 * unit, waits out a cooldown while a fill bar grows, and then lets the player drag a shadow and
 * hand the drop to SetTower. Item slots skip the cooldown and instead track the owned object's
 * quantity, which each placement decrements. OnMouseDown creates the dragged shadow, OnMouseDrag
 * moves it and highlights free tiles, and OnMouseUp asks PlaceTower to place it, restarting the
 * cooldown afterwards. canSet gates dragging, and enabled controls whether Update runs the
 * cooldown.
 */
using UnityEngine;

public class DragToTile : MonoBehaviour
{
	GameObject obj;
	GameObject objShadow;
	string basePrefabPath="prefabs/guarimberos/";
	string baseShadowPath="prefabs/guarimberos/shadow/";
	
	string baseObjectPrefabPath="prefabs/objects/";
	string baseObjectShadowPath="prefabs/objects/shadow/";
	
	public int index;
	public SetTower setscr;
	GameObject dragTower;
	public GameObject fillObject;
	public float filledYsize;
	public Vector3 zeroVector;
	float Cooldown;
	float cd;
	Vector3 vector_percentage;
	
	bool canSet;
	
	public bool isItem;
	int object_index;
	
	public Material material_active;
	public Material material_inactive;
	public SpriteRenderer render;
	
	public TextMesh price_text;
	
	bool anim;
	
	int price;
	
	void Start () {
		anim = true;
		canSet = false;
		// Short first wait of 0.3 s before a unit button becomes usable.
		cd = .3f;
		if (isItem) {
			object_index = GameControl.control.objectsGuarimba[index].getIndexObjectEquipped();
			if(object_index!=-1 && GameControl.control.objectsOwned[object_index].IsWorking()){
				obj = Resources.Load<GameObject>(baseObjectPrefabPath+GameControl.control.objectsOwned[object_index].getName());
				objShadow = Resources.Load<GameObject>(baseObjectShadowPath+GameControl.control.objectsOwned[object_index].getName());
				// An item with no quantity left is made inert: its collider, the helper components
				// and this script are removed.
				if(GameControl.control.objectsOwned[object_index].getQuantity()<=0){
					render.material = material_inactive;
					collider2D.enabled=false;
					Destroy(collider2D);
					Destroy(GetComponent<ItemsQuantity>());
					Destroy(GetComponent<RemoveSelection>());
					Destroy(this);
				}
			}
			else{
				gameObject.collider2D.enabled=false;
			}
			// Item buttons never need Update; only unit buttons run the cooldown.
			enabled = false;
		}
		else if (GameControl.control.guarimberos[index] != null && GameControl.control.guarimberos[index].IsWorking()) {
			obj = Resources.Load<GameObject>(basePrefabPath+GameControl.control.guarimberos[index].getName());
			objShadow = Resources.Load<GameObject>(baseShadowPath+GameControl.control.guarimberos[index].getName());
			Cooldown = GameControl.control.guarimberos[index].getCooldown();
			// Keeps the bar's z scale so that only y changes as it fills.
			zeroVector.z = fillObject.transform.localScale.z;
			vector_percentage = zeroVector;
			price = GameControl.control.guarimberos[index].getFoodToEat();
			price_text.text = price.ToString();
		}
		else {
			gameObject.collider2D.enabled=false;
		}
	}

	void Update () {
		if (cd > 0 && !isItem) {
			cd -= Time.deltaTime;
			// The fill grows linearly, e.g. with Cooldown 5, filledYsize 2 and cd 2, y = (5-2)/5*2
			// = 1.2.
			vector_percentage.y = ((Cooldown - cd)/Cooldown) * filledYsize;
			fillObject.transform.localScale = vector_percentage;
		}
		else {
			// Once the cooldown is over, the animator is enabled once, the button is marked
			// usable, and Update stops until the next placement.
			if (!isItem) {
				if (anim) {
					gameObject.GetComponent<Animator>().enabled = true;
					anim = false;
				}
				canSet = true;
				render.material = material_active;
				enabled = false;
			}
		}
	}
	
	void OnMouseDown(){
		// Items are usable whenever quantity remains, with no cooldown involved.
		if(isItem){
			if(GameControl.control.objectsOwned[object_index].getQuantity()>0){
				canSet = true;
			}
			else{
				canSet=false;
			}
		}
		if(canSet)
		{
			// Drops any leftover shadow so that only one follows the pointer.
			if(dragTower!=null) Destroy(dragTower);
			Vector3 pos= new Vector3(transform.position.x,transform.position.y,-10f);
			
			dragTower = (GameObject) Instantiate(objShadow,pos,Quaternion.identity);
		}
	}
	
	void OnMouseDrag() {
		if(canSet && dragTower!=null)
		{
			ShowAvailableTiles();
			// The z given to ScreenToWorldPoint is the distance from the camera, so for a camera
			// facing +z the point lands at world z -9 wherever the camera sits.
			Vector3 pos=Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,-9-Camera.main.transform.position.z));
			pos.y+=.4f;
			dragTower.transform.position=pos;
			setscr.MakeShadow(objShadow,price);
		}
	}
	
	
	void OnMouseUp(){
		if(dragTower!=null)
		{
			Destroy(dragTower);
			//the tower is set
			canSet=!setscr.PlaceTower(obj,price,index);
			if(!canSet && !isItem){
				cd = Cooldown; 
				fillObject.transform.localScale = zeroVector;
				render.material = material_inactive;
				gameObject.GetComponent<Animator>().enabled = false;
				// Rebind returns the animator to its default state before the cooldown re-enables
				// it.
				gameObject.GetComponent<Animator>().Rebind();
				anim = true;
				enabled = true;
			}
			else if(!canSet){
				GameControl.control.objectsOwned[object_index].removeOneQuantity();
				if (GameControl.control.objectsOwned[object_index].getQuantity() <= 0) {
					render.material = material_inactive;
				}
			}
			// This cleanup runs whether or not the placement succeeded.
			setscr.DestroyShadow();
			HideAvailableTiles();
		}
	}
	
	void ShowAvailableTiles()
	{
		GameObject[] tiles=GameObject.FindGameObjectsWithTag("Tile");
		for(int i=0;i<tiles.Length;i++)
		{
			// Only untaken tiles are highlighted, but HideAvailableTiles hides every tile.
			if(!tiles[i].GetComponent<TileTaken>().isTaken)
			{
			if(isItem){
				tiles[i].GetComponent<ShowTile>().ShowForObject();
			}
			else{
				tiles[i].GetComponent<ShowTile>().Show();
			}
			}
		}
	}
	
	public void HideAvailableTiles()
	{
		GameObject[] tiles=GameObject.FindGameObjectsWithTag("Tile");
		for(int i=0;i<tiles.Length;i++)
		{
			if(isItem){
				tiles[i].GetComponent<ShowTile>().HideForObject();
			}
			else{
				tiles[i].GetComponent<ShowTile>().Hide();
			}
		}
	}
	
	/// <summary>
	/// Puts a unit button back into the cooling state with a 0.3 s wait; item buttons are left
	/// untouched.
	/// </summary>
	public void Reset() {
		if(!isItem){
		canSet = false;
		cd = .3f;
		fillObject.transform.localScale = zeroVector;
		render.material = material_inactive;
		gameObject.GetComponent<Animator>().enabled = false;
		gameObject.GetComponent<Animator>().Rebind();
		anim = true;
		enabled = true;
		}
	}
}
