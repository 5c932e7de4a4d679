/*
 * Advances the assigned GameTutorial by calling Steps whenever this object is clicked.
 */
using UnityEngine;

public class ButtonGameTutorial : MonoBehaviour 
{
	public GameTutorial tutorial;
	
	void OnMouseDown()
	{
		tutorial.Steps();
	}
}
