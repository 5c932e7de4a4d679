/*
 * Shows the store balance of "currency_coin" in this object's TextMesh and refreshes it at Start
 * and on every currency balance change event.
 */
using UnityEngine;
using Soomla.Store;

public class MoneyLabel : MonoBehaviour {
    private TextMesh moneylbl;
    
    void Start () {
        moneylbl = this.gameObject.GetComponent<TextMesh> ();
        StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
        this.updateLbl();
    }

    /// <summary>
    /// The event arguments are ignored and the balance is read again from the store.
    /// </summary>
    public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded) {
        this.updateLbl();
    }

    private void updateLbl() {
        this.moneylbl.text = StoreInventory.GetItemBalance("currency_coin").ToString();
    }    

    /// <summary>
    /// Unsubscribes from the static store event so that it stops calling this label after the label
    /// is destroyed.
    /// </summary>
    private void OnDestroy() {
        StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
    }
}
