/*
 * On release, index 1 selects store frame 1 at ActiveStore's first empty guarimbero, index 2
 * selects frame 2 at 0, and any other index does nothing.
 */
using UnityEngine;

public class ChangeStore : MonoBehaviour
{
	public ActiveStore storeScr;
	public int index;

	private void OnMouseUp()
	{
        if (this.index == 1)
            storeScr.SetSelectedFrame(1, storeScr.GetFirstEmptyGuarimbero());
       else if (this.index == 2)
            storeScr.SetSelectedFrame(2, 0);
	}
}
