/*
 * When the object becomes visible on level 0, the mesh is labelled "Tutorial"; on other levels its
 * text stays as it is.
 */
using UnityEngine;

public class StoreTutorialName : MonoBehaviour {
	public TextMesh mesh;

	void OnBecameVisible(){
		setName ();
	}
	
	private void setName(){
		if(GameControl.control.getCurrentLevel() == 0){
			mesh.text = "Tutorial";
		}
	}
}
