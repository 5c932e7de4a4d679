using UnityEngine;

/* ------------
 * This script removes the current selection
 * 
 */
public class RemoveSelection : MonoBehaviour
{
    public RetireGuarimbero retireButton;
    private void OnMouseDown()
    {
        // This does nothing when no retire button is assigned.
        if (retireButton != null)
        {
            retireButton.removeSelection();
        }
    }
}
