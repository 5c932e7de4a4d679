using UnityEngine;

/// <summary>
/// A food pickup that eases up to one unit above its spawn point while below y 3.6. Above that
/// height, its target drops a unit each frame. Clicking pays its income to Energy; if lifeTime runs
/// out first, it counts as lost food.
/// </summary>
public class IncomeShoot : MonoBehaviour {
	
	public float lifeTime;
	public int income;
	private Vector3 final_pos;
	public AudioSource food_collected;

	// Use this for initialization
	void Start () {
        final_pos = gameObject.transform.position;
        final_pos.y += 1;
	}

    void Update()
    {
        if (gameObject.transform.position.y < 3.6f)
        {
            if (gameObject.transform.position.y != final_pos.y)
            {
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, final_pos, Time.deltaTime / 3);
            }
        }
        else
        {
            // Lowering the target every frame keeps pulling food above 3.6 back down.
            final_pos.y--;
            gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, final_pos, Time.deltaTime * 2);
        }
        
        if (lifeTime>0)
            lifeTime -= Time.deltaTime;
        else{
            GameControl.control.achievements.addFoodLost(income);
		AnimateDestroy();
        }
    }

    void OnMouseDown()
    {
        IncreaseAndDestroy();
    }

    public void IncreaseAndDestroy()
    {

        GameObject.Find("GameLogic").GetComponent<Energy>().EnergyIn(income);
		AnimateDestroy();
		food_collected.Play();
   }

   public void SetZPos(float z)
   {
       final_pos.z = z;
   }
   
   public void AnimateDestroy(){
     gameObject.GetComponent<Animator>().SetBool("touch", true);
	 Destroy(gameObject.collider2D);
	 // Removing the collider and this component stops further clicks and Update, so food is not
	 // counted twice.
	 Destroy(this);
   }
}
