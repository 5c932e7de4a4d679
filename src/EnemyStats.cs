/*
 * Holds an enemy's retire reward, coin reward and index, all given by setStats, and its start
 * time, which is the level time at Start. updateStartTime moves the start later, which shortens
 * the lifetime Health reports as level time minus start time.
 */
using UnityEngine;

public class EnemyStats : MonoBehaviour {
	private int rewardForRetire;
	private int coinsReward;
	private float startTime;
	private int index;

	// Use this for initialization
	void Start () {
		startTime = Time.timeSinceLevelLoad;
	}

	public int getRewardForRetire()
	{
		return rewardForRetire;
	}

	public int getCoinsReward()
	{
		return coinsReward;
	}

	public float getStartTime()
	{
		return startTime;
	}

	public int getIndex(){
		return index;
	}

	public void updateStartTime(float value){
		startTime += value;
	}

	public void setStats(int reward, int coins, int i){
		rewardForRetire = reward;
		coinsReward = coins;
		index = i;
	}
}
