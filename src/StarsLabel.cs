/*
 * Counts the star tiers rewarded across all levels and shows them against three per level, e.g.
 * "5/12" for four levels.
 */
using UnityEngine;

public class StarsLabel : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		int stars=0;
		for(int i=0;i<GameControl.control.levels.Length;i++)
		{
		if(GameControl.control.levels[i].oneStarRewarded()) stars++;
		if(GameControl.control.levels[i].twoStarRewarded()) stars++;
		if(GameControl.control.levels[i].threeStarRewarded()) stars++;
		}
		gameObject.GetComponent<TextMesh>().text=stars+"/"+(GameControl.control.levels.Length*3);
	}
}
