/*
 * On start, picks the presentation prefab for the current level, spawns it 3 units along Z from
 * the camera, gives it the buttons group and the pause menu, then removes this component. Only
 * levels 1, 3, 6, 9, 13, 16 and 19 have a prefab here; any other level spawns nothing and skips
 * the hand-off.
 */
using UnityEngine;

public class EnemyPresentationManager : MonoBehaviour {

	public GameObject rolitranco;
	public GameObject polizonte;
	public GameObject colectivo;
	public GameObject antimotin;
	public GameObject lacramogenas;
	public GameObject mototaisi;
	public GameObject tanqueta;

	public GameObject buttonsGroup;
	public PauseMenu pauseMenuScr;

	void Start () {
		GameObject obj = null;
		Vector3 spawnPos = Camera.main.transform.position;
		spawnPos.z += 3;

		switch (GameControl.control.getCurrentLevel ()) {
		case 1:
			obj = (GameObject) Instantiate(rolitranco, spawnPos, Quaternion.identity);
			break;
		case 3:
			obj = (GameObject) Instantiate(polizonte, spawnPos, Quaternion.identity);
			break;
		case 6:
			obj = (GameObject) Instantiate(colectivo, spawnPos, Quaternion.identity);
			break;
		case 9:
			obj = (GameObject) Instantiate(antimotin, spawnPos, Quaternion.identity);
			break;
		case 13:
			obj = (GameObject) Instantiate(lacramogenas, spawnPos, Quaternion.identity);
			break;
		case 16:
			obj = (GameObject) Instantiate(mototaisi, spawnPos, Quaternion.identity);
			break;
		case 19:
			obj = (GameObject) Instantiate(tanqueta, spawnPos, Quaternion.identity);
			break;
		}


		if (obj != null) {
			EnemyPresentationShow eps = obj.GetComponent<EnemyPresentationShow> ();
			eps.buttons = buttonsGroup;
			eps.pauseBtn = pauseMenuScr;
		}

		// Only this component is destroyed, not its GameObject, so the spawn happens once.
		Destroy(this);

	}
}
