/*
 * Starts a Soomla store purchase of the pack chosen in the inspector. It buys only when the press
 * and the release fall within 0.4 world units of each other on both axes, so a drag across the
 * button does not buy.
 */
using UnityEngine;
using Soomla.Store;

public class BuyLettucesPack : MonoBehaviour 
{
	public enum LettucesPack 
	{
		LETTUCES_100,
		LETTUCES_250,
		LETTUCES_700,
		LETTUCES_1600,
		LETTUCES_4200
	}
	public LettucesPack pack;
	
	// For more efficience when touching they buttons
	private Vector2 pos;
	
	void OnMouseDown () 
	{
		this.pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}
	
	void OnMouseUp () 
	{
		// For example, pressing at x 1.0 and releasing at x 1.3 passes, while releasing at x 1.5
		// does not.
		if (Mathf.Abs(pos.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) < 0.4f)
		{
			if (Mathf.Abs(pos.y - Camera.main.ScreenToWorldPoint(Input.mousePosition).y) < 0.4f)
			{
				// Each enum value maps to the item id with the same number, and the default case
				// buys nothing.
				switch (pack)
				{

					case LettucesPack.LETTUCES_100:
					{
						StoreInventory.BuyItem("lettuces_100");
						break;
					}
					case LettucesPack.LETTUCES_250:
					{
						StoreInventory.BuyItem("lettuces_250");
						break;
					}
					case LettucesPack.LETTUCES_700:
					{
						StoreInventory.BuyItem("lettuces_700");
						break;
					}
					case LettucesPack.LETTUCES_1600:
					{
						StoreInventory.BuyItem("lettuces_1600");
						break;
					}
					case LettucesPack.LETTUCES_4200:
					{
						StoreInventory.BuyItem("lettuces_4200");
						break;
					}
					default:
					{
						break;
					}
				}
			}
		}
	}
}
