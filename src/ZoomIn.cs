/*
 * Called when the zoom finishes. It enables the background and the tile holder, then the first
 * assigned game logic, checked in order: GameLogic, then resistance, then clean mode. It also
 * shows that logic's buttons.
 */
using UnityEngine;


public class ZoomIn:MonoBehaviour
{
	public RemoveSelection background;
	public RemoveSelection guarimba;
	public GameLogic gamelogic;
	public GamelogicResistance gamelogicResistance;
	public GamelogicCleanDaCity gamelogicCleanDaCity;
	public ResistanceWave resistanceWave;
	public GameObject tileholder;

	public void ZoomDone()
	{
		if(background!=null)
			background.enabled=true;
		tileholder.SetActive(true);

		if(gamelogic!=null)
		{
			gamelogic.enabled=true;
			gamelogic.ShowButtons(true);
		}
		else if(gamelogicResistance!=null)
		{
			// Resistance mode also enables its wave, so resistanceWave must be assigned.
			resistanceWave.enabled=true;
			gamelogicResistance.enabled=true;
			gamelogicResistance.ShowButtons(true);
		}
		else if(gamelogicCleanDaCity!=null)
		{
			gamelogicCleanDaCity.enabled=true;
			gamelogicCleanDaCity.ShowButtons(true);
			// Clean mode starts its cleaning at once.
			gamelogicCleanDaCity.BeginClean();
		}
	}
}
