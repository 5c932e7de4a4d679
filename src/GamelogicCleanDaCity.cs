/*
 * Runs a timed clean-up round. The city starts with 30 pieces of garbage on random free tiles, and
 * cleaning scores points, shortens the respawn interval and drops time bonuses at score
 * milestones. When the 60-second clock passes zero, the helpers' colliders and the pause buttons
 * are switched off. Two seconds later a win or lose menu appears, depending on whether the score
 * reached the level's first-star threshold. The component then disables itself until ResetData
 * starts a new round.
 */
using UnityEngine;

public class GamelogicCleanDaCity : MonoBehaviour {
	public bool runWave = false;
	public GameObject Buttons;
	public GameObject menu;
	public GameObject loseMenuPrefab;
	public GameObject winMenuPrefab;
	
	private bool audio_playing = false;
	/// <summary>
	/// Delay in seconds before the end menu is created; whichever menu method runs counts it down
	/// each frame.
	/// </summary>
	private float menu_cd;
	public TextMesh time_discount_txt;
	private float time_to_clean;
	public TextMesh score_txt;
	private int score;
	public GameObject[] objects;
	public GameObject time_Bonus_Prefab;
	private GameObject[] tiles;
	private int garbage_quantity=0;
	
	/// <summary>
	/// Time left until the next spawn; it is refilled from instance_penalty_cd, which shrinks as
	/// the player cleans.
	/// </summary>
	private float instance_cooldown;
	private float instance_penalty_cd;
	public float init_time;
	private LevelScore LEVEL_SCORE;

	public GameObject cleanMessage;

	/// <summary>
	/// Scale factor set as a side effect of GetYPosIndexObject and read right after it by both
	/// spawn methods.
	/// </summary>
	private float distance_tall;
	private float instance_init_cd = 1f;

	void Start () {
		// The level's score thresholds, looked up once per scene; only the first-star score
		// decides win or loss.
		LEVEL_SCORE = LevelScores.getLevelScore (GameControl.control.getCurrentLevel());
		
		tiles = GameObject.FindGameObjectsWithTag ("Tile");
		initialize ();
	}
	
	void initialize(){
		runWave = false;
		score = 0;
		score_txt.text = "0";
		time_to_clean = 60;
		menu_cd = 2f;
		
		garbage_quantity = 0;
		// Both intervals start at 1 second; cleaning later lowers only the penalty interval.
		instance_cooldown = instance_penalty_cd = instance_init_cd;
		
		for (int i=0; i<30; i++)
			InstantiateGarbage ();
		
		// The helpers' colliders stay off until BeginClean turns them on.
		GameObject[] guarimberos = GameObject.FindGameObjectsWithTag ("Guarimbero"); 
		for (int k=0; k<guarimberos.Length; k++ )
			guarimberos[k].collider2D.enabled = false;
		
		init_time = Time.timeSinceLevelLoad;
	}
	
	void resetCooldown()
	{
		instance_cooldown = instance_penalty_cd;
	}
	
	public void BeginClean()
	{
		GameObject[] guarimberos = GameObject.FindGameObjectsWithTag ("Guarimbero"); 
		for (int i=0; i<guarimberos.Length; i++ )
			guarimberos[i].collider2D.enabled = true;
		
		runWave = true;

		cleanMessage.gameObject.SetActive(true);
		cleanMessage.GetComponent<Animator>().Rebind();
	}
	
	public int getScore()
	{
		return score;
	}
	
	void Update () {
		if (runWave && time_to_clean > 0) {
			time_to_clean -= Time.deltaTime;
			// At most four characters are shown; a value such as "5" or "10" is shown whole.
			string time_txt = time_to_clean.ToString ();
			time_discount_txt.text = time_txt.Substring (0, Mathf.Min (4, time_txt.Length)) + " seg";
			
			instance_cooldown -= Time.deltaTime;
            // New garbage appears only after some has been cleaned, because initialize already
            // fills the cap of 30.
            if(instance_cooldown < 0 && garbage_quantity < 30) {
				InstantiateGarbage();
				resetCooldown();
			}
		}
		else if ( time_to_clean < 0)
		{
			// This branch runs every frame once time is below zero. The first pass ends the round,
			// and later passes keep counting menu_cd down inside the menu methods until a menu
			// exists.
			if(runWave)
			{
				GameObject[] guarimberos = GameObject.FindGameObjectsWithTag ("Guarimbero"); 
				for (int i=0; i<guarimberos.Length; i++ )
					guarimberos[i].collider2D.enabled = false;
				runWave = false;
				ShowButtons(false);
			}
			if(menu == null)
			{
				if(score >= LEVEL_SCORE.getStar1Score())
					CreateWinMenu();
				else
					CreateLoseMenu();
			}
		}
	}
	
	void InstantiateGarbage () {
		int garbage_index;
		TileTaken selectTile;
		
		// Random tiles are retried until an untaken one turns up.
		do
		{
			garbage_index = Random.Range(0, tiles.Length);
			selectTile = tiles[garbage_index].GetComponent<TileTaken>();
		}while(selectTile.isTaken == true);

		int obj = Random.Range(0 ,objects.Length);

		Vector3 pos = selectTile.transform.position;

		// The prefab's YaxisPosition holds one height per row. This call also sets distance_tall,
		// which is used two lines below, so it must come before the scaling.
		pos.y = objects[obj].GetComponent<YaxisPosition>().pos[GetYPosIndexObject(pos.y)];

		selectTile.Tower = (GameObject)Instantiate (objects[obj], pos , Quaternion.identity);
		
		selectTile.isTaken = true;
		selectTile.Tower.transform.localScale = selectTile.Tower.transform.localScale * distance_tall;
		// The garbage is told which tile it sits on.
		selectTile.Tower.GetComponent<ObjectClickCleanDaCity> ().tscr = selectTile;
		garbage_quantity++;
	}
	void instantiate_time_bonus(float bonus){
		int garbage_index;
		TileTaken selectTile;
		do
		{
			garbage_index = Random.Range(0, tiles.Length);
			selectTile = tiles[garbage_index].GetComponent<TileTaken>();
		}while(selectTile.isTaken == true);
		Vector3 pos = selectTile.transform.position;
		pos.y = time_Bonus_Prefab.GetComponent<YaxisPosition>().pos[GetYPosIndexObject(pos.y)];
		selectTile.Tower = (GameObject)Instantiate (time_Bonus_Prefab, pos , Quaternion.identity);
		
		selectTile.isTaken = true;
		selectTile.Tower.transform.localScale = selectTile.Tower.transform.localScale * distance_tall;
		selectTile.Tower.GetComponent<TimeBonusCleanDaCity> ().tscr = selectTile;
		selectTile.Tower.GetComponent<TimeBonusCleanDaCity>().setBonus(bonus);
	}
	/// <summary>
	/// Maps a tile's height to a row by rounding to hundredths. For example, y = -0.7 gives -70,
	/// which is row 2 with scale 0.975; lower rows get larger scales. Any other height gets row 2
	/// and keeps the previous scale.
	/// </summary>
	int GetYPosIndexObject(float tile_pos){
		switch((int)Mathf.Round(tile_pos*100)){
			case 232:
				distance_tall = 0.9f;
				return 0;
			case 80: 
				distance_tall = 0.9125f;
				return 1;
			case -70:
				distance_tall = 0.975f;
				return 2;
			case -220:
				distance_tall = 1.0375f;
				return 3;
			case -370:
				distance_tall = 1.1f;
				return 4;
			default: 
				return 2;
		}
	}

	public void cleanOne () {
		score += 40;
		// Each clean takes 0.01 s off the respawn interval; once it is at or below 0.1, it is held
		// at 0.1.
		instance_penalty_cd = instance_penalty_cd > 0.1f? instance_penalty_cd - 0.01f: 0.1f;
		
		garbage_quantity--;
		score_txt.text = score.ToString();
		// Score rises by 40, so a multiple of 1000 comes every 25 cleans. 10000 is tested first
		// because it is also a multiple of 5000 and 1000, so a score of 10000 gives a single
		// 10-second bonus.
		if (score % 10000 == 0) {
			instantiate_time_bonus(10);
		} else 
			if (score % 5000 == 0) {
				instantiate_time_bonus(5);
			} else
				if (score % 1000 == 0) {
					instantiate_time_bonus(2);
				}
	}
	
	public void timeBonus(float bonus)
	{
		time_to_clean += bonus;
	}
	
	//Botones para pausar y reanudar juego, activacion y desactivacion.
	public void ShowButtons(bool value)
	{
		Buttons.SetActive(value);
	}
	
	//Botones para reiniciar juego
	public void ResetData()
	{
		// Creating an end menu disables this component, so it is re-enabled before the round
		// restarts.
		this.enabled = true;
		initialize ();
		BeginClean ();
	}
	
	void CreateWinMenu()
	{
		Vector3 pos = Camera.main.transform.position;
		pos.z = -9;
		
		// This runs each frame while no menu exists, which gives a two-second pause before the
		// menu appears; disabling the component afterwards stops Update.
		if (menu_cd > 0)
		{
			menu_cd -= Time.deltaTime;
		}
		else
		{
			menu = (GameObject)Instantiate (winMenuPrefab,pos , Quaternion.identity);
			this.enabled = false;
		}
	}
	
	void CreateLoseMenu()
	{
		Vector3 pos = Camera.main.transform.position;
		pos.z = -9;
		
		
		if (menu_cd > 0)
		{
			menu_cd -= Time.deltaTime;
		}
		else
		{
			menu = (GameObject)Instantiate(loseMenuPrefab, pos , Quaternion.identity);
			this.enabled = false;
		}
		
	}
	
	public void PauseWave(bool pause)
	{
		runWave = !pause;
	}
	
}
