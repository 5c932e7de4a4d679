using UnityEngine;

/// <summary>
/// The enemy prefabs of a level, in the order of the Enemy enum. Its Awake must run before the
/// wave data is read (GameLogic's Awake), so it comes first in the script execution order.
/// </summary>
public class EnemiesSet : MonoBehaviour {

	public enum Enemy { ROLITRANCO, POLIZONTE, COLECTIVO, ANTIMOTIN, LACRAMOGENAS, MOTOTAISI, TANQUETA }

	public static EnemiesSet control;
	public GameObject[] enemies;

	void Awake ()
	{
		control = this;
	}

	public GameObject getEnemy(Enemy enemy)
	{
		return enemies[(int)enemy];
	}

	public GameObject[] getEnemies()
	{
		return enemies;
	}
}
