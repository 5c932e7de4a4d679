/*
 * Start picks the current level's two boss sprites, using level 19's pair for any level outside
 * 19–24. GetSomeFuckingBoss then hands the two out alternately, starting with a random one, and
 * Restart makes the next choice random again.
 */
using UnityEngine;

public class TableBossLevel : MonoBehaviour {
	public Sprite fucking_boss1, fucking_boss2;
	public Sprite[] bossLevel19 = new Sprite[2];
	public Sprite[] bossLevel20 = new Sprite[2];
	public Sprite[] bossLevel21 = new Sprite[2];
	public Sprite[] bossLevel22 = new Sprite[2];
	public Sprite[] bossLevel23 = new Sprite[2];
	public Sprite[] bossLevel24 = new Sprite[2];
	/// <summary>
	/// -1 means no sprite has been given since Start or Restart; otherwise it is the index of the
	/// last one given.
	/// </summary>
	private int i = -1;

	void Start(){
		switch(GameControl.control.getCurrentLevel()){
		case 19:
			fucking_boss1 = bossLevel19[0];
			fucking_boss2 = bossLevel19[1];
			break;
		case 20:
			fucking_boss1 = bossLevel20[0];
			fucking_boss2 = bossLevel20[1];
			break;
		case 21:
			fucking_boss1 = bossLevel21[0];
			fucking_boss2 = bossLevel21[1];
			break;
		case 22:
			fucking_boss1 = bossLevel22[0];
			fucking_boss2 = bossLevel22[1];
			break;
		case 23:
			fucking_boss1 = bossLevel23[0];
			fucking_boss2 = bossLevel23[1];
			break;
		case 24:
			fucking_boss1 = bossLevel24[0];
			fucking_boss2 = bossLevel24[1];
			break;
		default:
			fucking_boss1 = bossLevel19[0];
			fucking_boss2 = bossLevel19[1];
			break;
		}
	}

	public Sprite GetSomeFuckingBoss(){
		// Random.Range with ints excludes the maximum, so the result is 0 or 1. If it returns 1,
		// the calls give boss2, boss1, boss2 and so on.
		if (i == -1)
			i = Random.Range(0, 2);
		else if (i == 0)
			i = 1;
		else
			i = 0;

		if (i == 0)
			return fucking_boss1;
		else
			return fucking_boss2;
	}

	public void Restart(){
		i = -1;
	}
}
