/*
 * Holds an inspector-assigned array of GameObjects for other scripts to read.
 */
using UnityEngine;

public class BooData : MonoBehaviour 
{
	public GameObject[] boo_object;
}
