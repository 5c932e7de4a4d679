/*
 * Holds an integer defense probability that other scripts set and read; it starts at zero.
 */
using UnityEngine;

public class BarricadeDefenseProbability : MonoBehaviour {

	private int defenseProbability;

	public void setDefenseProbability(int value)
	{this.defenseProbability = value;}	
	public int getDefenseProbability()
	{return defenseProbability;}
}
