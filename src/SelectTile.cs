/*
 * Handles clicks on a tile. On an occupied tile it toggles selection of that tile's tower in the
 * retire button. On a free tile it first raycasts for a unit to select; failing that, it clears
 * the selection and shows the energy bar above any enemy under the cursor. EnemyBarPos sets fix_x
 * before SetFixer reads it.
 */
using UnityEngine;

public class SelectTile : MonoBehaviour {
	public RetireGuarimbero retireButton;
	private TileTaken tile;
	public GameObject energybarEnemy;
	private float fix_x;
			

	void OnMouseDown()
	{
		tile = GetComponent<TileTaken>();

		if(tile.isTaken)
		{
			// Clicking the tile whose tower is already selected deselects it; any other tower
			// replaces the selection.
			if( retireButton.getSelectedTile() == null || retireButton.getSelectedTile().Tower != tile.Tower )
			{
				retireButton.selectTile(tile);
			}
			else
			{
				retireButton.removeSelection();
			}
		}
		else if (!tile.isTaken)
		{
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero, 5f, (1 << LayerMask.NameToLayer("Guarimbero")));
			if( hit.collider != null && hit.transform.GetComponent<Tile>() != null )
			{
				retireButton.selectTile( hit.transform.GetComponent<Tile>().tile);
			}
			else
			{
				retireButton.removeSelection();
				hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero, 5f, (1 << LayerMask.NameToLayer("Enemy")));
				
				if( hit.collider != null)
				{

					// Turning the bar off and on again reruns its disable and enable callbacks, so
					// one bar object is reused for each enemy clicked.
					energybarEnemy.SetActive(false);
					energybarEnemy.SetActive(true);

					energybarEnemy.transform.position = EnemyBarPos( hit.collider.name ,hit.collider.transform.position);
					energybarEnemy.GetComponent<EnergyBar>().energyPorcentage = hit.collider.GetComponent<Health>();
					energybarEnemy.GetComponent<EnergyBarPos>().enabled =  true;
					energybarEnemy.GetComponent<EnergyBarPos>().SetFixer(fix_x, hit.transform);
				}
			}
		}
	}


	private Vector3 EnemyBarPos(string name, Vector3 pos)
	{
		switch(name)
		{
			case "Rolo(Clone)": 
				fix_x = 0;
				pos.x += fix_x;
				pos.y += 1.15f;
				break;
			
			case "Colectivo(Clone)":
				fix_x = 0;
				pos.x += fix_x;
				pos.y += 1.12f;
				break;

		}

		return pos;
	}
		
}
