using UnityEngine;

/// <summary>
/// While production is allowed, spawns the income object every Cooldown seconds, 10 by default, and
/// counts its amount in achievements. The first spawn comes one full cooldown after Start. The
/// spawn point is fixed in Start at an offset, with z -19.6.
/// </summary>
public class IncomeIncrease : MonoBehaviour {

	private float cd;
	public GameObject incomeObject;
	public Vector2 proyectilePositionFix;
	private Vector3 pos;
	private int foodQuantity;
	private float Cooldown = 10;
    private bool canProduce = true;
	
	// Use this for initialization
	void Start () {
        cd = Cooldown;
        canProduce = true;
		pos = gameObject.transform.position;
		pos.x += proyectilePositionFix.x;
		pos.y += proyectilePositionFix.y;
		pos.z = -19.6f; 
		foodQuantity = incomeObject.GetComponent<IncomeShoot>().income;
	}
	
	void Update () {
		if (canProduce) {

			if (cd > 0) {
				cd -= Time.deltaTime;
			} else {
				CreateFood();
			}
		}
	}
	
	public void CreateFood()
	{
		cd = Cooldown;
        Instantiate(incomeObject, pos, Quaternion.identity);
		GameControl.control.achievements.addFoodCreated(foodQuantity);
	}

    public void setCooldown(float value)
    {
        Cooldown = value;
    }

    public void allowProduction()
    {
        canProduce = true;
    }
}
