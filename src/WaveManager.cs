/*
 * Spawns a wave's enemies at timed intervals. RenewWave loads the enemy table and timings and
 * resets counters through InitData; StartWave then enables spawning and schedules the wave message
 * for when the first spawn is due. After each cooldown, Update picks an enemy by cumulative
 * percentage, a lane and a depth scale. In resistance mode it spawns several enemies per tick and
 * adds scaled attributes. RenewWave clears runWave, so spawning stops until StartWave runs again.
 */
using UnityEngine;
using System.Collections;


public class WaveManager : MonoBehaviour {
	public enum EnemyPosition {p1, p2, p4, p5};
	private bool resistance;
	private int resistance_wave;

	private WaveEnemy[] enemies;
	private int numOut;
	private int maxNumOut;
	private float inipause;
	private float Cooldown;
	private float cd;
	public bool runWave;//Para indicar si esta corriendo la ola
	private Vector3[] posList;
	public GameObject waveMsg;
	public string[] message_languages;
	public int msgType;
	public Color color;
	public Color shadow;
	public EnemyPosition enemy_pos;
	private GamelogicResistance glResistance;

	private float distance_tall = 1f;
	
	void Start(){
		InitEnemiesPos ();
	}
	
	void InitData(){
		numOut = 0;
		runWave = false;
		cd = Cooldown + inipause;
	}

	public void SetResistanceMode(GamelogicResistance glResistance){
		resistance = true;
		this.glResistance = glResistance;
	}
	
	public void RenewWave(WaveEnemy[] wave_enemies, float iniPause, float cooldown, string[] msg_lang, int wave){
		resistance_wave = wave;
		enemies = wave_enemies;
		inipause = iniPause;
		Cooldown = cooldown;
		if (msg_lang != null) {
			message_languages = msg_lang;
		}
		InitData();
	}
	/// <summary>
	/// Walks the percentages as a running sum. With 30, 50 and 20 and a random value of 45, index 0
	/// fails (45 &gt; 30) and index 1 passes (45 &lt;= 80), so it returns 1.
	/// </summary>
	private int GetEnemyIndex(int index, int random, float probabilitySum){
		if (random <= enemies[index].getPercentageActual() + probabilitySum) {//revision value from the sum of sequential values
			return index;
		} else {
			return GetEnemyIndex(index + 1,random, enemies[index].getPercentageActual() + probabilitySum);//recursividad
		}
	}

	int tanquetaPos = -1;
	void Update () {
		if (runWave ) {
			if (cd > 0) {
				cd -= Time.deltaTime;
			} else {
				cd =  Cooldown;
				if(resistance){
					// Spawns resistance_wave/3 + 1 enemies per tick; wave 7 gives 3.
					for (int i = 0 ; i <= resistance_wave/3 ; i++){
						InstantiateEnemy();
					}
				}else{
					InstantiateEnemy();
				}
				
			}
		}
	}
	
	public void InstantiateEnemy(){ 

		Vector3 pos = new Vector3();
		int enemyIndex = GetEnemyIndex (0, Random.Range(0,100), 0); //se crea el numero random, se pasa como parametro
		GameObject prefab = enemies [enemyIndex].getPrefab (); 
		YaxisPosition yaxis_pos = prefab.GetComponent<YaxisPosition> ();


		// Prefabs with more than two heights use the lane list. The lane's y of -2..2 picks the
		// depth scale and, offset by 2, the index 0..4 into the prefab's heights. Other prefabs
		// alternate between two fixed lanes.
		if (yaxis_pos.pos.Length > 2) { //si hay mas de dos puede jugar con las 5 posiciones
			pos = posList [Random.Range (0, posList.Length)];
			SetDistance((int)pos.y); // set distance from center ypos

			pos.y = prefab.GetComponent<YaxisPosition>().pos[(int)pos.y + 2];


		}else if(GetTanquetaPos() == 0){
			pos = new Vector3 (11f, yaxis_pos.pos [0], -4.5f);
			distance_tall = 0.925f;
		} else {
			pos = new Vector3 (11f, yaxis_pos.pos [1], -7.5f);
		  distance_tall = 1.06875f;
		}

		GameObject my_enemy = null;

		// In resistance waves above 7 that are multiples of 4, the spawn made when numOut reaches
		// half of maxNumOut is replaced by a tanqueta on one of its two lanes at random. For
		// example, maxNumOut 10 replaces the sixth spawn.
		if (resistance && numOut == maxNumOut/2 && resistance_wave > 7 && resistance_wave%4 == 0) {
			 yaxis_pos =  glResistance.tanqueta.GetComponent<YaxisPosition> ();
			 if(UnityEngine.Random.Range(0,2) == 0){
				pos = new Vector3 (11f, yaxis_pos.pos [0], -4.5f);
				distance_tall = 0.925f;
			}else{
				pos = new Vector3 (11f, yaxis_pos.pos [1], -7.5f);
				distance_tall = 1.06875f;
			}
			my_enemy = (GameObject) Instantiate (glResistance.tanqueta, pos, Quaternion.identity);
		} else {
			my_enemy = (GameObject) Instantiate (prefab, pos, Quaternion.identity);
		}
		my_enemy.transform.localScale = my_enemy.transform.localScale * distance_tall;
		
		if (resistance) {
			my_enemy.AddComponent<ResistanceEnemyAtts>();
			my_enemy.GetComponent<ResistanceEnemyAtts>().SetAttributes(resistance_wave);
		}


		numOut += 1;

		Debug.Log("num out:" + numOut);


	}

	/// <summary>
	/// Waits the same Cooldown + inipause that InitData puts on cd, so the message appears when the
	/// first enemy is due.
	/// </summary>
	IEnumerator ShowMessage(){
		yield return new WaitForSeconds (Cooldown + inipause);

		waveMsg.SetActive (true);
		waveMsg.GetComponent<MessageAnimation> ().SetMessage(message_languages[GameControl.control.language], msgType, color, shadow);
	}
	//accesible from outside
	public void StartWave() {
		gameObject.SetActive(true);
		enabled = true;
		runWave = true;
		StartCoroutine (ShowMessage ());
	}
	
	public void StopWave() {
		runWave = enabled = false;
	}

	public void resetData(){
		InitData ();
		waveMsg.GetComponent<MessageAnimation> ().reset ();
	}

	public bool isRunning(){
		return runWave;
	}

	private void SetDistance(int pos) {
		switch (pos) {
			case -2: distance_tall = .95f; break;
			case -1: distance_tall = .9875f; break;
			case 0: distance_tall = 1.025f; break;
			case 1: distance_tall = 1.0625f; break;
			case 2: distance_tall = 1.1f; break;
			default: distance_tall = 1f; break;
		}
	}

	private void InitEnemiesPos(){
		switch (enemy_pos) {
		
		case  EnemyPosition.p1:
			// Lane y values here are row offsets, not heights; InstantiateEnemy turns them into
			// indices and replaces y with the prefab's height.
			Vector3 pos5b = new Vector3(9f, 2f, -7.75f) ;
			posList = new Vector3[]{pos5b};
			break;
	
		
		case  EnemyPosition.p2:
			Vector3 pos2b = new Vector3(9f, -1f, -4.75f) ;
			Vector3 pos2m = new Vector3(9f, 1f, -6.75f) ;
			posList = new Vector3[]{pos2b,pos2m};
			break;
		
		
		case  EnemyPosition.p4:
			Vector3 pos1b = new Vector3(9f, -2f, -3.75f) ;
			Vector3 pos2bb = new Vector3(9f, -1f, -4.75f) ;
			Vector3 pos2mm = new Vector3(9f, 1f, -6.75f) ;
			Vector3 pos5bb = new Vector3(9f, 2f, -7.75f) ;
			posList = new Vector3[]{pos1b,pos2bb,pos2mm,pos5bb};
			break;
	
		
		case  EnemyPosition.p5:
			Vector3 pos1 = new Vector3(9f, -2f, -3.75f) ;
			Vector3 pos2 = new Vector3(9f, -1f, -4.75f) ;
			Vector3 pos3 = new Vector3(9f, 0f, -5.75f) ;
			Vector3 pos4 = new Vector3(9f, 1f, -6.75f) ;
			Vector3 pos5 = new Vector3(9f, 2f, -7.75f) ;
			posList = new Vector3[]{pos1,pos2,pos3,pos4,pos5};
			break;
		}
	}
	private int GetTanquetaPos(){
		// The first call picks lane 0 or 1 at random, and each later call toggles, so two-lane
		// enemies alternate.
		tanquetaPos = tanquetaPos == -1 ? Random.Range(0,2) : (tanquetaPos == 0 ? 1 : 0);
		return tanquetaPos;
	}
	
	/// <summary>
	/// Example: inipause 3, maxNumOut 10 and Cooldown 2 give 23 seconds.
	/// </summary>
	public float WaveDuration(){ //duracion de la ola
		return inipause + maxNumOut * Cooldown; //tiempo de espera + cantidad de enemigos por cooldown
	}

	public int getNumOut(){
		return numOut;
	}
	public void setMaxNumOut(int value){
		maxNumOut = value;
	}
	public int getMaxNumOut(){
		return maxNumOut;
	}
	


}
