/*
 * Each frame shows the quantity of the owned object equipped in slot array_index. In store mode it
 * removes that slot's selection once the quantity is zero or less.
 */
using UnityEngine;


public class ItemsQuantity : MonoBehaviour {

    public int array_index;
    public TextMesh quantityText;
    public RemoveObjectArrayData removeScr;
    public bool store;

    private int objects_index;
    private int qtty;

    void Update() {
        objects_index = GameControl.control.objectsGuarimba[array_index].getIndexObjectEquipped();
        // A value of -1 means the slot has nothing equipped. In that case qtty keeps its last
        // value, which starts at 0.
        if(objects_index != -1){
                qtty = GameControl.control.objectsOwned[objects_index].getQuantity();
                quantityText.text = qtty.ToString();
        }
        if(store && qtty <= 0){
            removeScr.RemoveObjectSelection(array_index);
        }
    }
}
