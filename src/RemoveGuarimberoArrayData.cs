/*
 * Deletes the data of a working guarimbero when its slot is tapped, then shifts later working
 * entries down into the empty slots so the seven entries stay packed in order, and then selects
 * the first free owned slot. The press point is stored on mouse down and compared on mouse up, so
 * a drag does nothing.
 */
using UnityEngine;

public class RemoveGuarimberoArrayData : MonoBehaviour 
{
	public SelectIndex index;
	public ActiveStore store;
	public ArraySelected array;
    private Vector2 dragposition;
    private Vector2 sensitivity = new Vector2(0.4f, 0.4f);
    private void OnMouseDown()
    {
        dragposition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
    private void OnMouseUp()
    {
        float differenceX = Mathf.Abs(dragposition.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x);
        float differenceY = Mathf.Abs(dragposition.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y);
        // A tap counts only if the pointer moved less than 0.4 world units on both axes, e.g. 0.3
        // and 0.1 passes but 0.5 in x does not.
        if (differenceX < sensitivity.x && differenceY < sensitivity.y)
        {
            if (GameControl.control.guarimberos[index.index].IsWorking())
            {
                GameControl.control.guarimberos[index.index].DeleteData();
                // Compaction: with A, empty, C, D the loop moves C to slot 1, then D to slot 2,
                // leaving A, C, D, empty. Only name, food, cooldown and store index are copied.
                for (int i = 0; i < 7; i++)
                {
                    if (!GameControl.control.guarimberos[i].IsWorking())
                    {
                        for (int j = i + 1; j < 7; j++)
                        {
                            if (GameControl.control.guarimberos[j].IsWorking())
                            {
                                GameControl.control.guarimberos[i].setName(GameControl.control.guarimberos[j].getName());
                                GameControl.control.guarimberos[i].setFoodToEat(GameControl.control.guarimberos[j].getFoodToEat());
                                GameControl.control.guarimberos[i].setCooldown(GameControl.control.guarimberos[j].getCooldown());
                                GameControl.control.guarimberos[i].setStoreIndex(GameControl.control.guarimberos[j].getStoreIndex());

                                GameControl.control.guarimberos[j].DeleteData();
                                // Setting j to 7 ends the inner loop once the first later working
                                // entry has been moved.
                                j = 7;
                            }
                        }
                    }
                }
                // Picks the lowest slot that is not working and is owned; i = 7 stops the scan
                // there.
                for (int i = 0; i < 7; i++)
                {
                    if (!GameControl.control.guarimberos[i].IsWorking() && GameControl.control.guarimberos[i].isOwned())
                    {
                        array.index = i;
                        store.SetSelectedFrame(1, i);
                        i = 7;
                    }
                }
            }
        }
    }
}
