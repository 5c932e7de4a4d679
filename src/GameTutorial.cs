/*
 * Runs a scripted in-game tutorial as a numbered sequence of steps. Each call to Steps advances a
 * counter and brings the current button, tiles and placed units onto a foreground sorting layer
 * and z depth. Where a step waits for the player to place something, it starts a coroutine that
 * scans TileTaken flags every 0.1 s and calls Steps again once a unit appears. The step counter,
 * the units found (cacerola, lanzapiedras, basura, food, enemy) and cd carry over between steps,
 * so the steps must run in order. The final step restores normal layers and depths, hands play to
 * GameLogic and destroys this component.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class GameTutorial : MonoBehaviour
{
	public GameLogic gamelogic;
	public HandTutorial hand;
	public SpriteRenderer guarimbero1;
	public SpriteRenderer guarimbero2;
	public SpriteRenderer object1;
	public SpriteRenderer retire;
	public SpriteRenderer attack;
	public SpriteRenderer defense;
	public SpriteRenderer[] tiles_guarimberos;
	public SpriteRenderer[] tiles_objects;
	public GameObject energy;
	public GameObject enemy;
	public GameObject enemy_prefab;
	public GameObject button;
	public GameObject lifebar;
	public GameObject lifebar_enemy;
	public TextMesh mesh1;
	public TextMesh mesh2;
	public TextMesh mesh3;
	public TextMesh mesh4;
	public TextMesh mesh5;
	public CapitanTutorialDialog dialogScr;

	/// <summary>
	/// Step counter. It starts at 0, so Start shows dialogue entry 0, and Steps increments it
	/// before the switch, so the first call runs case 1. The for loops in Steps declare their own
	/// local i, which hides this field only inside those loops.
	/// </summary>
	private int i;
	private int switch_zpos;
	
	private GameObject cacerola;
	private GameObject temp_cacerola;
	private GameObject lanzapiedras;
	private GameObject food;
	private GameObject basura;

	private GameObject proyectile;
	private Vector2 fix_proyectile;
	
	/// <summary>
	/// These ints are assigned directly as sortingLayerID values. scene_layer with scene_zpos pulls
	/// a sprite into the tutorial foreground, while button_layer with buttons_zpos, and tile_layer
	/// with tiles_zpos, put sprites back in their normal place.
	/// </summary>
	private int button_layer = 5;
	private int tile_layer = 1;
	private int guarimba_layer = 2;
	private int buttons_zpos = -1;
	private int tiles_zpos = -8;
	private int scene_layer = 7;
	private float scene_zpos = -16.0f;
	
	private TextMesh price1;
	private TextMesh price2;
	private TextMesh quantity;
	
	/// <summary>
	/// Countdown used by SearchFood once the unit stops moving; each 0.1 s poll subtracts 0.1, so
	/// from 0.2 the food is forced after about three polls. Case 4 resets it for the second food.
	/// </summary>
	private float cd = 0.2f;
	
	private int action;
	
	public Animator tutorial, tutor, capitan_star, cloud;

	public Sound2DUtils soundUtils;
	public AudioClip[] audioClips;
	
	
	public AudioSource talkingAudio;
	public AudioClip[] talkingClips;
	/// <summary>
	/// Index into talkingClips; SetDialogue wraps it to 0 when it reaches the array length.
	/// </summary>
	private int k = 0;
	
	
	public PauseMenuTutorial pmscr;
	public PauseMenu pauseMenuScr;
	private GameObject menu;

	/// <summary>
	/// Shows dialogue entry 0, then caches the price and quantity text meshes from the button
	/// children. The quantity label is raised into the scene layer with order 10 from the start.
	/// </summary>
	void Start ()
	{
		SetDialogue ();

		price1 = guarimbero1.GetComponentInChildren<TextMesh> ();
		price2 = guarimbero2.GetComponentInChildren<TextMesh> ();
		quantity = object1.GetComponentInChildren<TextMesh> ();

		quantity.renderer.sortingLayerID = scene_layer;
		quantity.renderer.sortingOrder = 10;
	}

	/// <summary>
	/// Clears isTaken on the tile held by the previously found cacerola, so a second search after a
	/// retire does not find the old unit again. If several tiles are taken, the last one in the
	/// array wins. Once a unit is found, Steps runs case 2 or case 5.
	/// </summary>
	private IEnumerator SearchCacerola ()
	{
		if (cacerola != null) {
			cacerola.GetComponent<Tile> ().tile.GetComponent<TileTaken> ().isTaken = false;
		}
		cacerola = null;
		while (cacerola == null) {
			for (int i = 0; i < tiles_guarimberos.Length; i++) {
				if (tiles_guarimberos [i].GetComponent<TileTaken> ().isTaken) {
					cacerola = tiles_guarimberos [i].GetComponent<TileTaken> ().Tower;
				}
				
			}
			yield return new WaitForSeconds (0.1f);
		}
		Steps ();
	}
	
	/// <summary>
	/// Waits while the unit still has GuarimberoMovement, then counts cd down and spawns one food
	/// by hand. The food is looked up by its clone name. dialogueIndex is passed on to the hand
	/// pointer.
	/// </summary>
	private IEnumerator SearchFood (int dialogueIndex)
	{
		while (food == null) {
			if (cacerola.GetComponent<GuarimberoMovement> ()) {
				
			} else {			
				cd -= 0.1f;
				if (cd < 0) {
					cacerola.GetComponent<IncomeIncrease> ().CreateFood ();
					new WaitForSeconds (0.1f);
					food = GameObject.Find ("IncomeShoot(Clone)");
				}
			}
			yield return new WaitForSeconds (0.1f);
		}
		// Stops further income from this unit during the tutorial; case 11 re-enables it.
		cacerola.GetComponent<IncomeIncrease> ().enabled = false;
		SetFoodToScene ();
		hand.HandTeach (dialogueIndex);
	}

	/// <summary>
	/// Polls for a taken tile whose tower is not the cacerola, so the second placed unit is picked
	/// even though the first tile is still taken.
	/// </summary>
	private IEnumerator SearchLanzapiedras ()
	{
		while (lanzapiedras == null) {
			for (int i = 0; i < tiles_guarimberos.Length; i++) {
				if (tiles_guarimberos [i].GetComponent<TileTaken> ().isTaken) {
					if (tiles_guarimberos [i].GetComponent<TileTaken>().Tower != cacerola) {
						lanzapiedras = tiles_guarimberos [i].GetComponent<TileTaken> ().Tower;
					}
				}
				
			}
			yield return new WaitForSeconds (0.1f);
		}
		// Projectile and position fix are saved before the Shoot component is destroyed, so case
		// 11 can rebuild an equivalent Shoot.
		proyectile = lanzapiedras.GetComponent<Shoot>().projectile;
		fix_proyectile = lanzapiedras.GetComponent<Shoot>().proyectilePositionFix;

		Destroy(lanzapiedras.GetComponent<Shoot>());
		SetSpritesToScene (lanzapiedras);
		// The enemy coroutine only finishes on the next frame, so Steps (case 7) runs before
		// SetEnemyMove and setEnemy have been applied.
		StartCoroutine (InstantiateEnemy());
		new WaitForSeconds (0.3f);
		Steps ();
	}

	private IEnumerator InstantiateEnemy ()
	{
		// Spawns the enemy at x = 10, y = -2.83, on the same z as the lanzapiedras, scaled up by
		// 10 %.
		Vector3 pos = new Vector3(10.0f, -2.83f, lanzapiedras.transform.position.z);
		enemy = Instantiate (enemy_prefab, pos, Quaternion.identity) as GameObject;
		enemy.transform.localScale *= 1.1f;
		// Waits one frame, then replaces the enemy's movement and registers it with the pause
		// menu.
		yield return null;
		SetEnemyMove ();
		pmscr.setEnemy (enemy);
		SetSpritesToScene (enemy);
	}

	/// <summary>
	/// Waits for any object tile to be taken, brings that object to the foreground and advances to
	/// case 9.
	/// </summary>
	private IEnumerator SearchBasura ()
	{
		while (basura == null) {
			for (int i = 0; i < tiles_objects.Length; i++) {
				if (tiles_objects [i].GetComponent<TileTaken> ().isTaken) {
					basura = tiles_objects [i].GetComponent<TileTaken> ().Tower;
				}
				
			}
			yield return new WaitForSeconds (0.1f);
		}
		SetSpritesToScene (basura);
		Steps ();
	}

	/// <summary>
	/// Advances the counter and runs that step's setup, then SetDialogue shows the dialogue entry
	/// for the new counter value. Steps are reached either from the search coroutines or through
	/// this public method from other scripts.
	/// </summary>
	public void Steps ()
	{
		i += 1;
		switch (i) {
		case 1:
			button.SetActive(false);
			ActivateGuarimberoButton (guarimbero1);
			price1.renderer.sortingLayerID = scene_layer;
			price1.renderer.sortingOrder = 10;

			energy.renderer.sortingLayerID = scene_layer;
			// The energy display and its children get sorting order scene_layer + 1 = 8, one above
			// the tiles' order of 7.
			energy.renderer.sortingOrder = scene_layer+1;
			foreach (SortingLayerExposed child in energy.GetComponentsInChildren<SortingLayerExposed>()) {
				child.renderer.sortingLayerID = scene_layer;
				child.renderer.sortingOrder = scene_layer+1;
			}

			for (int i = 0;i < tiles_guarimberos.Length;i++ ){
				tiles_guarimberos [i].sortingLayerID = scene_layer;
				tiles_guarimberos [i].sortingOrder = scene_layer;
				Vector3 pos = tiles_guarimberos[i].transform.position;
				pos.z = scene_zpos;
				tiles_guarimberos[i].transform.position = pos;
				tiles_guarimberos[i].enabled = true;
			}
			StartCoroutine ("SearchCacerola");
			hand.HandTeach (i);
			break;
		case 2:
			SetSpritesToScene (cacerola);
			Vector3 pos_cacerola = cacerola.transform.position;
			// The placed cacerola moves to z = -4 and the tiles go back to tiles_zpos (-8), so the
			// unit sits in front of them.
			pos_cacerola.z = -4;
			cacerola.transform.position = pos_cacerola;
			

			for (int i = 0;i < tiles_guarimberos.Length;i++ ){
				Vector3 pos = tiles_guarimberos[i].transform.position;
				pos.z = tiles_zpos;
				tiles_guarimberos[i].transform.position = pos;	
			}

			DeactivateGuarimberoButton (guarimbero1);
			price1.renderer.sortingLayerID = button_layer;
			// The string form passes 2 as dialogueIndex, which SearchFood forwards to the hand
			// after the food appears.
			StartCoroutine ("SearchFood", 2);
			break;
		case 3:
			// Brings the retire button, the cacerola and all guarimbero tiles to scene depth -16.
			retire.sortingLayerID = scene_layer;
			retire.sortingOrder = scene_layer;
			Vector3 pos_retire = retire.transform.position;
			pos_retire.z = scene_zpos;
			retire.transform.position = pos_retire;
			
			Vector3 pos_cacerola2 = cacerola.transform.position;
			pos_cacerola2.z = scene_zpos;
			cacerola.transform.position = pos_cacerola2;
			
			for (int i = 0;i < tiles_guarimberos.Length;i++ ){
					Vector3 pos = tiles_guarimberos[i].transform.position;
					pos.z = scene_zpos;
					tiles_guarimberos[i].transform.position = pos;	
			}
			hand.HandTeach (3);
			break;
		case 4:
			// Proceeds only when RetireGuarimbero has a selected tile. Otherwise the counter goes
			// back to 3, so the next call retries case 4, and SetDialogue below shows entry 3
			// again.
			if (retire.gameObject.GetComponent<RetireGuarimbero>().tile != null)
			{
				retire.sortingLayerID = button_layer;
				retire.sortingOrder = 0;
				Vector3 pos = retire.transform.position;
				pos.z = 0;
				retire.transform.position = pos;
				retire.gameObject.GetComponent<RetireGuarimbero>().Retire();
				// Resets the food countdown so the second SearchFood run gets the same delay as
				// the first.
				cd = 0.2f;
				ActivateGuarimberoButton (guarimbero1);
				price1.renderer.sortingLayerID = scene_layer;
				ShowAllGuarimberosTiles ();
				hand.HandTeach (4);
				// Restarting the search first clears the retired unit's tile flag, then waits for
				// the replacement placement, which leads to case 5.
				StartCoroutine ("SearchCacerola");
			}else{
				i = 3;
			}
			break;
		case 5:
			SetSpritesToScene (cacerola);
			DeactivateGuarimberoButton (guarimbero1);
			price1.renderer.sortingLayerID = button_layer;
			price1.renderer.sortingOrder = 2;
			StartCoroutine ("SearchFood", 5);
			break;
		case 6:
			ActivateGuarimberoButton (guarimbero2);
			price2.renderer.sortingLayerID = scene_layer;
			price2.renderer.sortingOrder = 10;
			// Only free tiles are shown, since the cacerola's tile is still taken.
			ShowTilesGuarimberosAvailables ();
			hand.HandTeach (6);
			StartCoroutine ("SearchLanzapiedras");
			break;
		case 7:
			DeactivateGuarimberoButton (guarimbero2);
			price2.renderer.sortingLayerID = button_layer;
			price2.renderer.sortingOrder = 2;
			ActivateGuarimberoButton (attack);

			for (int i = 0;i < tiles_guarimberos.Length;i++ ){
				tiles_guarimberos [i].sortingLayerID = tile_layer;
				tiles_guarimberos [i].sortingOrder = tile_layer;
				Vector3 pos = tiles_guarimberos[i].transform.position;
				pos.z = tiles_zpos;
				tiles_guarimberos[i].transform.position = pos;
			}

			for (int i = 0;i < tiles_objects.Length;i++ ){
				tiles_objects [i].sortingLayerID = scene_layer;
				tiles_objects [i].sortingOrder = scene_layer;
				Vector3 pos = tiles_objects[i].transform.position;
				pos.z = scene_zpos;
				tiles_objects[i].transform.position = pos;
				tiles_objects[i].enabled = true;
			}
			hand.HandTeach (7);
			break;
		case 8:
			// Sets the posz of the attack button's buttonsGroup2 to the scene depth.
			attack.GetComponent<SwitchPos>().buttonsGroup2.posz = scene_zpos;
			DeactivateGuarimberoButton (defense);
			object1.sortingLayerID = scene_layer;
			object1.sortingOrder = scene_layer;
			hand.HandTeach (8);
			StartCoroutine ("SearchBasura");
			break;
		case 9:
			// The basura collider stays off from here until case 11 turns it back on.
			basura.collider2D.enabled = false;
			retire.gameObject.GetComponent<RetireGuarimbero>().removeSelection ();
			DeactivateGuarimberoButton (object1);
			quantity.renderer.sortingLayerID = button_layer;
			quantity.renderer.sortingOrder = 2;

			// Each placed unit and each taken tile gets a ButtonGameTutorial that points back to
			// this tutorial. Case 10 removes them again, except for the object tiles' z, which
			// case 10 keeps at scene depth.
			cacerola.AddComponent<ButtonGameTutorial>();
			cacerola.GetComponent<ButtonGameTutorial>().tutorial = this;
			lanzapiedras.AddComponent<ButtonGameTutorial>();
			lanzapiedras.GetComponent<ButtonGameTutorial>().tutorial = this;
			basura.AddComponent<ButtonGameTutorial>();
			basura.GetComponent<ButtonGameTutorial>().tutorial = this;

			for (int i = 0;i < tiles_guarimberos.Length;i++ ){
				if (tiles_guarimberos[i].GetComponent<TileTaken>().isTaken)
				{
					tiles_guarimberos[i].gameObject.AddComponent<ButtonGameTutorial>();
					tiles_guarimberos[i].GetComponent<ButtonGameTutorial>().tutorial = this;
					Vector3 pos = tiles_guarimberos[i].transform.position;
					pos.z = scene_zpos;
					tiles_guarimberos[i].transform.position = pos;
				}
			}

			for (int i = 0;i < tiles_objects.Length;i++ ){
				if (tiles_objects[i].GetComponent<TileTaken>().isTaken)
				{
					tiles_objects[i].gameObject.AddComponent<ButtonGameTutorial>();
					tiles_objects[i].GetComponent<ButtonGameTutorial>().tutorial = this;
					Vector3 pos = tiles_objects[i].transform.position;
					pos.z = scene_zpos;
					tiles_objects[i].transform.position = pos;
				}
			}
			
			//Lifebar sprite renderers
			lifebar.SetActive(true);
			lifebar_enemy.SetActive(true);
			SetSpritesToScene (lifebar);
			SetSpritesToScene (lifebar_enemy);
			
			// The lifebars are active only while SetSpritesToScene runs, because
			// GetComponentsInChildren without includeInactive skips inactive objects. They are
			// hidden again right after.
			lifebar.SetActive(false);
			lifebar_enemy.SetActive(false);
			hand.HandTeach (9);
			break;
		case 10:	
			// Re-shows the button hidden in case 1 and starts its Animator.
			button.SetActive(true);
			button.GetComponent<Animator>().enabled = true;
			Destroy (cacerola.GetComponent<ButtonGameTutorial>());
			Destroy (lanzapiedras.GetComponent<ButtonGameTutorial>());
			Destroy (basura.GetComponent<ButtonGameTutorial>());

			for (int i = 0;i < tiles_guarimberos.Length;i++ ){
				if (tiles_guarimberos[i].GetComponent<TileTaken>().isTaken)
				{
					Destroy(tiles_guarimberos[i].GetComponent<ButtonGameTutorial>());
					Vector3 pos = tiles_guarimberos[i].transform.position;
					pos.z = tiles_zpos;
					tiles_guarimberos[i].transform.position = pos;
				}
			}
			
			for (int i = 0;i < tiles_objects.Length;i++ ){
				if (tiles_objects[i].GetComponent<TileTaken>().isTaken)
				{
					Destroy(tiles_objects[i].GetComponent<ButtonGameTutorial>());
					Vector3 pos = tiles_objects[i].transform.position;
					pos.z = scene_zpos;
					tiles_objects[i].transform.position = pos;
				}
			}
			hand.HandTeach (10);
			break;
		case 11:
			// Holds the counter at 10 so the SetDialogue call after the switch reuses entry 10.
			i = 10;
			gamelogic.enabled = true;
			// Adds one to the total enemy count to account for the enemy spawned by the tutorial.
			gamelogic.setTotalEnemies(gamelogic.getTotalEnemies() + 1);
			enemy.AddComponent<EnemyHitTutorial>();
			
			EnemyHitTutorial ehi = enemy.GetComponent<EnemyHitTutorial>();
			ehi.audioClips = audioClips;

			Destroy (retire.gameObject.GetComponent<ButtonGameTutorial>());
			Destroy (defense.gameObject.GetComponent<ButtonGameTutorial>());
			Destroy (attack.gameObject.GetComponent<ButtonGameTutorial>());
			Destroy (cacerola.GetComponent<ButtonGameTutorial>());
			Destroy (lanzapiedras.GetComponent<ButtonGameTutorial>());
			Destroy (basura.GetComponent<ButtonGameTutorial>());
			Destroy (enemy.GetComponent<ButtonGameTutorial>());

			// Every child renderer of the placed units and the enemy goes back to guarimba_layer
			// with order 0, and lifebar children get order 1. The lifebars are again toggled
			// active only for the lookup.
			foreach (SpriteRenderer child in cacerola.GetComponentsInChildren<SpriteRenderer>()) {
				child.sortingLayerID = guarimba_layer;
				child.sortingOrder = 0;
			}
			foreach (SpriteRenderer child in lanzapiedras.GetComponentsInChildren<SpriteRenderer>()) {
				child.sortingLayerID = guarimba_layer;
				child.sortingOrder = 0;
			}
			foreach (SpriteRenderer child in enemy.GetComponentsInChildren<SpriteRenderer>()) {
				child.sortingLayerID = guarimba_layer;
				child.sortingOrder = 0;
			}
			foreach (SpriteRenderer child in basura.GetComponentsInChildren<SpriteRenderer>()) {
				child.sortingLayerID = guarimba_layer;
				child.sortingOrder = 0;
			}

			lifebar.SetActive(true);
			foreach (SpriteRenderer child in lifebar.GetComponentsInChildren<SpriteRenderer>()) {
				child.sortingLayerID = guarimba_layer;
				child.sortingOrder = 1;
			}
			lifebar.SetActive(false);

			lifebar_enemy.SetActive(true);
			foreach (SpriteRenderer child in lifebar_enemy.GetComponentsInChildren<SpriteRenderer>()) {
				child.sortingLayerID = guarimba_layer;
				child.sortingOrder = 1;
			}
			lifebar_enemy.SetActive(false);

			for (int i = 0;i < tiles_guarimberos.Length;i++ ){
				tiles_guarimberos [i].sortingLayerID = tile_layer;
				tiles_guarimberos [i].sortingOrder = tile_layer;
				Vector3 pos = tiles_guarimberos[i].transform.position;
				pos.z = tiles_zpos;
				tiles_guarimberos[i].transform.position = pos;
			}
			for (int i = 0;i < tiles_objects.Length;i++ ){
				tiles_objects [i].sortingLayerID = tile_layer;
				tiles_objects [i].sortingOrder = tile_layer;
				Vector3 pos = tiles_objects[i].transform.position;
				pos.z = tiles_zpos;
				tiles_objects[i].transform.position = pos;
			}
			DeactivateGuarimberoButton (attack);
			attack.GetComponent<SwitchPos>().buttonsGroup2.posz = buttons_zpos;
			defense.GetComponent<SwitchPos>().buttonsGroup1.posz = buttons_zpos;
			// Fixed z values put the interface back in depth order: the retire, guarimbero1-parent
			// and object1-parent groups at -9, attack, defense and the three buttons at -10, and
			// the units and enemy at -7.9.
			Vector3 z_pos = retire.transform.position;
			z_pos.z = -9;
			retire.transform.position = z_pos;
			z_pos = guarimbero1.gameObject.transform.parent.position;
			z_pos.z = -9;
			guarimbero1.gameObject.transform.parent.position = z_pos;
			z_pos = object1.gameObject.transform.parent.position;
			z_pos.z = -9;
			object1.gameObject.transform.parent.position = z_pos;
			z_pos = attack.transform.position;
			z_pos.z = -10;
			attack.transform.position = z_pos;
			z_pos = defense.transform.position;
			z_pos.z = -10;
			defense.transform.position = z_pos;
			Vector3 zCacerola_pos = cacerola.transform.position;
			zCacerola_pos.z = -7.9f;
			cacerola.transform.position = zCacerola_pos;
			Vector3 zLanza_pos = lanzapiedras.transform.position;
			zLanza_pos.z = -7.9f;
			lanzapiedras.transform.position = zLanza_pos;
			Vector3 zBasura_pos = basura.transform.position;
			zBasura_pos.z = -7.9f;
			basura.transform.position = zBasura_pos;
			Vector3 zEnemy_pos = enemy.transform.position;
			zEnemy_pos.z = -7.9f;
			enemy.transform.position = zEnemy_pos;

			guarimbero1.sortingLayerID = button_layer;
			guarimbero1.sortingOrder = 0;
			z_pos = guarimbero1.transform.position;
			z_pos.z = -10;
			guarimbero1.transform.position = z_pos;
			guarimbero2.sortingLayerID = button_layer;
			guarimbero2.sortingOrder = 0;
			z_pos = guarimbero2.transform.position;
			z_pos.z = -10;
			guarimbero2.transform.position = z_pos;
			object1.sortingLayerID = button_layer;
			object1.sortingOrder = 0;
			z_pos = object1.transform.position;
			z_pos.z = -10;
			object1.transform.position = z_pos;

			// Income resumes with a 10 s cooldown, and one food is produced immediately.
			cacerola.GetComponent<IncomeIncrease> ().enabled = true;
			cacerola.GetComponent<IncomeIncrease>().setCooldown(10.0f);
			cacerola.GetComponent<IncomeIncrease>().CreateFood ();

			// Replaces the idle time of 999 and the 4 steps set in SetEnemyMove with 5 s idle, cd
			// 3 and 2 steps.
			enemy.GetComponent<EnemyMoveTutorial>().idle_time = 5.0f;
			enemy.GetComponent<EnemyMoveTutorial>().cd = 3;
			enemy.GetComponent<EnemyMoveTutorial>().steps = 2;

			// Rebuilds the Shoot destroyed in SearchLanzapiedras from the saved projectile and
			// offset, and links it into the unit's Hit component.
			lanzapiedras.AddComponent<Shoot>();
			Shoot shootScr = lanzapiedras.GetComponent<Shoot>();
			shootScr.allowShoot();
			shootScr.setCooldown(5.0f);
			shootScr.projectile = proyectile;
			shootScr.proyectilePositionFix = fix_proyectile;
			shootScr.anim = shootScr.GetComponent<Animator>();
			lanzapiedras.GetComponent<Hit>().shootScr = shootScr;

			// Sends the tutorial, tutor, captain and cloud animators into their exit states and
			// restores the sound volume to 1.
			tutorial.SetBool("out", true);
			tutor.SetBool("out", true);
			capitan_star.SetBool("bye", true);
			cloud.SetBool("out", true);
			basura.collider2D.enabled = true;
			soundUtils.init_volume = 1.0f;
			soundUtils.UpSetVolume ();

			// Destroy removes only this component, and Unity applies it after the current frame,
			// so the SetDialogue call below still runs.
			Destroy (this);
			break;
		}
		SetDialogue ();
	}

	/// <summary>
	/// Turns on the renderer of every guarimbero tile that is not taken; taken tiles are left as
	/// they are.
	/// </summary>
	private void ShowTilesGuarimberosAvailables ()
	{
		for (int i = 0;i < tiles_guarimberos.Length;i++ ){
			if (!tiles_guarimberos [i].GetComponent<TileTaken> ().isTaken) {
				tiles_guarimberos[i].enabled = true;
			}
		}
	}

	private void ShowAllGuarimberosTiles ()
	{
		for (int i = 0;i < tiles_guarimberos.Length;i++ ){
			tiles_guarimberos[i].enabled = true;
		}
	}

	/// <summary>
	/// Moves every child sprite of the object into the foreground; the sorting order also uses the
	/// scene_layer value, 7.
	/// </summary>
	private void SetSpritesToScene (GameObject go)
	{
		foreach (SpriteRenderer child in go.GetComponentsInChildren<SpriteRenderer>()) {
			child.sortingLayerID = scene_layer;
			child.sortingOrder = scene_layer;
		}
	}

	/// <summary>
	/// Keeps the spawned food in the foreground one unit in front of the scene (z = -17). It also
	/// gives the food a lifeTime of 999 and an IncomeGameTutorial that points back to this
	/// tutorial.
	/// </summary>
	private void SetFoodToScene ()
	{
		food.GetComponent<SpriteRenderer>().sortingLayerID = scene_layer;
		food.GetComponent<SpriteRenderer>().sortingOrder = scene_layer;
		food.AddComponent<IncomeGameTutorial> ();
		food.GetComponent<IncomeGameTutorial> ().tutorial = this;
		food.GetComponent<IncomeShoot> ().lifeTime = 999.0f;
		food.GetComponent<IncomeShoot> ().SetZPos (scene_zpos - 1);
		Vector3 pos = food.transform.position;
		pos.z = scene_zpos - 1;
		food.transform.position = pos;
	}

	/// <summary>
	/// Used for any button renderer, including attack and object1. It puts the renderer on
	/// scene_layer, order 7, at z = -16.
	/// </summary>
	private void ActivateGuarimberoButton (SpriteRenderer guarimbero)
	{
		guarimbero.sortingLayerID = scene_layer;
		guarimbero.sortingOrder = scene_layer;
		Vector3 pos = guarimbero.transform.position;
		pos.z = scene_zpos;
		guarimbero.transform.position = pos;
	}

	/// <summary>
	/// Returns a button to button_layer, order 0, at buttons_zpos (-1).
	/// </summary>
	private void DeactivateGuarimberoButton (SpriteRenderer guarimbero)
	{
		guarimbero.sortingLayerID = button_layer;
		guarimbero.sortingOrder = 0;
		Vector3 pos = guarimbero.transform.position;
		pos.z = buttons_zpos;
		guarimbero.transform.position = pos;
	}

	/// <summary>
	/// Swaps the enemy's EnemyMove for an EnemyMoveTutorial running at the same speed, with 4 steps
	/// and an idle time of 999. EnemyHit is removed as well; case 11 adds EnemyHitTutorial in its
	/// place.
	/// </summary>
	private void SetEnemyMove ()
	{
		enemy.AddComponent<EnemyMoveTutorial> ();
		EnemyMoveTutorial tutorialMove = enemy.GetComponent<EnemyMoveTutorial> ();
		EnemyMove enemyMove = enemy.GetComponent<EnemyMove> ();
		tutorialMove.setMovementSpeed (enemyMove.getMovementSpeed ());
		tutorialMove.idle_time = 999.0f;
		tutorialMove.steps = 4;
		tutorialMove.canmove = true;
		Destroy (enemy.GetComponent<EnemyMove> ());
		Destroy (enemy.GetComponent<EnemyHit> ());
	}

	/// <summary>
	/// Fills the five text meshes from dialog[i], so every step value reached needs an entry with
	/// at least five strings. After the first entry the captain animator's state is set to 3.
	/// Talking clips cycle in order; with three clips k yields 0, 1, 2, 0.
	/// </summary>
	private void SetDialogue ()
	{
		mesh1.text = dialogScr.dialog[i][0];
		mesh2.text = dialogScr.dialog[i][1];
		mesh3.text = dialogScr.dialog[i][2];
		mesh4.text = dialogScr.dialog[i][3];
		mesh5.text = dialogScr.dialog[i][4];
		if (i != 0) {
			capitan_star.SetInteger("state", 3);
		}
		if (k >= talkingClips.Length) {
			k = 0;
		}
		talkingAudio.clip = talkingClips [k++];
		talkingAudio.Play ();
	}

	/// <summary>
	/// These getters drop z and read the unit's transform, so call them only after the matching
	/// search or spawn has set the field.
	/// </summary>
	public Vector2 getCacerola ()
	{
		return cacerola.transform.position;
	}

	public Vector2 getLanzaPiedras ()
	{
		return lanzapiedras.transform.position;
	}

	public Vector2 getEnemy ()
	{
		return enemy.transform.position;
	}

	public Vector2 getBasura ()
	{
		return basura.transform.position;
	}
	
	private void Update ()
	{
		// Escape opens the pause menu only while no menu is held in the menu field.
		if (Input.GetKeyDown (KeyCode.Escape) && menu == null)
		{
			CreatePauseMenu ();
		}
	}
	
	private void CreatePauseMenu ()
	{
		menu  = pauseMenuScr.MakePause();
		pmscr.Pause();
	}
	
	
}
