/*
 * Runs a click-through tutorial over the store menu. A focus marker, a star character and a cloud
 * speech bubble glide each frame toward target positions, while three TextMesh lines show the
 * current step in English or Spanish. Each click advances i, takes new targets from the inspector
 * vectors and arrays, and updates the text. The fourth click sends the star to the camera centre
 * and starts the goodbye animations. Escape hides the level and store menus and destroys the
 * tutorial.
 */
using UnityEngine;

public class StoreTutorial : MonoBehaviour {
	public GameObject tutorial;
	public Animator anim;                  // Reference to the animator component.
	public Animator star_anim;                  // Reference to the animator component.
	public Animator cloud_anim;                  // Reference to the animator component.
	public Vector3 guarimberos_array, objects_array, store;
	public Vector3[] star_pos;
	public Vector3[] cloud_pos;
	public Transform focuser_gameobject;
	public Transform star;
	public Transform cloud;
	/// <summary>
	/// Current glide targets for the marker, the star and the cloud, in that order.
	/// </summary>
	private Vector3 pos, pos2, pos3;
	public TextMesh mesh1, mesh2, mesh3;
	public AudioSource star_movement;

	/// <summary>
	/// Step counter; 0 is the opening step shown from Start.
	/// </summary>
	private int i=0;
	
	void Start () {
		pos = focuser_gameobject.position;
		// Authored x values are offsets from the camera, so the tutorial follows the scrolled map.
		pos.x += Camera.main.transform.position.x;
		focuser_gameobject.position = pos;

		pos2 = star.position;
		pos2.x += Camera.main.transform.position.x;
		star.position = pos2;

		pos3 = cloud.position;
		pos3.x += Camera.main.transform.position.x;
		cloud.position = pos3;

		SetText ();
	}

	void Update () {
		focuser_gameobject.position = Vector3.Lerp (focuser_gameobject.position, pos, Time.deltaTime/0.175f);
		star.position = Vector3.Lerp (star.position, pos2, Time.deltaTime/0.15f);
		cloud.position = Vector3.Lerp (cloud.position, pos3, Time.deltaTime/0.15f);

		if (Input.GetKeyDown (KeyCode.Escape)) {
			GameObject.Find("LevelSelectedMenu").GetComponent<ShowHideMenu>().Hide();
			GameObject.Find("StoreMenu").GetComponent<ShowHideMenu>().Hide();
			Destroy (tutorial);
		}
	}
	
	void OnMouseDown () {
		// Flips the "seen" bool on every click.
		anim.SetBool ("seen", !anim.GetBool ("seen"));
		star_movement.Play ();
		// The pre-increment makes the first click case 1. Clicks after the fourth match no case
		// and neither branch below, so they only replay the sound and toggle "seen".
		switch(++i){
		case 1:
			pos = guarimberos_array;
			pos2 = star_pos[0];
			pos3 = cloud_pos[0];
			star_anim.SetBool("talk", true);
			break;
		case 2:
			pos = objects_array;
			pos2 = star_pos[1];
			pos3 = cloud_pos[1];
			star_anim.SetBool("talk", true);
			break;
		case 3:
			pos = store;
			pos2 = star_pos[2];
			pos3 = cloud_pos[2];
			star_anim.SetBool("talk", true);
			break;
		}
		// At step 4 only the star gets a new target at the camera centre; the marker and cloud
		// keep their last targets.
		if (i == 4) {
			pos2 = Camera.main.transform.position;
			pos2.z = -9f;
			star_anim.SetBool("byebye", true);
			cloud_anim.SetBool("byebye", true);
		} else if (i < 4) {
			// The marker is centred on the camera, while the star and cloud add the camera x to
			// their offsets; z -9 keeps all three in front.
			pos.x = Camera.main.transform.position.x;
			pos2.x += Camera.main.transform.position.x;
			pos3.x += Camera.main.transform.position.x;
			pos.z = pos2.z = pos3.z = -9f;
			SetText();			
		}
		// Re-enables the component so Update keeps moving the objects.
		this.enabled = true;
	}

	/// <summary>
	/// Language 0 is English and 1 is Spanish. Any other language, or an i above 3, leaves the text
	/// unchanged.
	/// </summary>
	private void SetText(){
		switch (i) {
		case 0:
			switch(GameControl.control.language){
			case 0: mesh1.text = "This menu shows"; 
				mesh2.text = "the team that will go"; 
				mesh3.text = "to the selected level.";
				break;
			case 1: mesh1.text = "Este menú muestra";
				mesh2.text = "el equipo que llevarás"; 
				mesh3.text = "al nivel selecionado.";
				break;
			}
			break;
		case 1:
			switch(GameControl.control.language){
			case 0: mesh1.text = "This 7 boxes";
				mesh2.text = "shows the heroes"; 
				mesh3.text = "that will go to protest.";
				break;
			case 1: mesh1.text = "Estas 7 cajas";
				mesh2.text = "muestran los héroes"; 
				mesh3.text = "que llevas a protestar.";
				break;
			}
			break;
		case 2:
			switch(GameControl.control.language){
			case 0: mesh1.text = "You can also carry";
				mesh2.text = "up to 7 different"; 
				mesh3.text = "types of objects.";
				break;
			case 1: mesh1.text = "Tambien puedes";
				mesh2.text = "llevar hasta 7 tipos"; 
				mesh3.text = "de objetos diferentes.";
				break;
			
			}
			break;
		case 3:
			switch(GameControl.control.language){
			case 0: mesh1.text = "Finally, here below";
				mesh2.text = "you can buy more"; 
				mesh3.text = "heroes or objects.";
				break;
			case 1: mesh1.text = "Por último, aquí";
				mesh2.text = "abajo puedes comprar"; 
				mesh3.text = "más héroes y objetos.";
				break;
			}
			break;
		}
	}
}
