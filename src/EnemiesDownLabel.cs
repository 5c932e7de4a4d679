/*
 * Holds a GameLogic reference, and its Update is empty, so it does nothing.
 */
using UnityEngine;


public class EnemiesDownLabel : MonoBehaviour{

    public GameLogic gamelogic;

    void Update()
    {
	}
}
