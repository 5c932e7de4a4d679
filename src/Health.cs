/*
 * Tracks hit points against a starting value that setInitHealth must set before use. ReceiveDamage
 * lowers health, shows Hurt feedback and, unless dontRetire is set, checks for retirement. At zero
 * or below, an enemy loses movement and shooting, plays state 3, pays energy and reports to
 * GameLogic, or to GamelogicResistance when GameLogic is absent. A unit with Retire, or otherwise
 * RetireObject, is then enabled, and the component removes itself.
 */
using UnityEngine;

public class Health : MonoBehaviour {
    
	private float initHealth;
	private float health;
	private GameObject gamelogic;
	public Hurt hurtscr;
    public bool dontRetire;
	// Use this for initialization
	void Start () {
		gamelogic = GameObject.Find("GameLogic");
	}

	/// <summary>
	/// For example 30 health of 120 returns 0.25.
	/// </summary>
	public float HealthPercentage(){
		return this.health/this.initHealth;
	}

    public void ReceiveDamage(float damage)
    {
        this.health -= damage;
        // Feedback is skipped only when health still equals its start value, such as zero damage
        // at full health.
        if(health != initHealth)
            hurtscr.ReallyHurts(damage, initHealth);
        if (!dontRetire){
            AnalizeRetire();
        }
    }

    public void AnalizeRetire()
    {
        if(health <= 0){
 			if(gameObject.tag.Equals("Enemy")){
                 Destroy(gameObject.GetComponent<EnterToWarZone>());
				 Destroy(gameObject.GetComponent<EnemyMove>());
                 if (gameObject.GetComponent<EnemyShoot>() != null)
                 {
                     Destroy(gameObject.GetComponent<EnemyShoot>());
                 }
				 gameObject.GetComponent<Animator>().SetInteger("state",3);
                 // The energy reward is added before the per-level reporting below.
                 gamelogic.GetComponent<Energy>().energy += gameObject.GetComponent<EnemyStats>().getRewardForRetire();
                 GameLogic gl = gamelogic.GetComponent<GameLogic>();
                 
                //Si es el nivel 2
                if (gl)
                {
                    
                    EnemyStats es = gameObject.GetComponent<EnemyStats>();
                    // Tiempo de vida del enemigo
                    gl.addEnemyLifeTime(Time.timeSinceLevelLoad - es.getStartTime());
                    gl.addEnemyRetired(es.getCoinsReward());
                }
                else/*En el nivel 1*/
                {
                    GamelogicResistance gr = gamelogic.GetComponent<GamelogicResistance>();
                    int enemyIndex = gameObject.GetComponent<EnemyStats>().getIndex();
                    gr.addPoint(enemyIndex);
                }
				GameControl.control.achievements.addEnemiesTired(this.gameObject.GetComponent<Index>().store_index);
                Destroy(gameObject.collider2D);
			
			}
            // This part runs for every tag, enemies included: Retire marks a unit that retires,
            // and any other object goes through RetireObject.
            if (gameObject.GetComponent<Retire>() != null)
            {
                if (gameObject.tag.Equals("Guarimbero"))
                {
                    GameControl.control.guarimberoStore[gameObject.GetComponent<Index>().store_index].addOneTimeTired();
                }
                gameObject.GetComponent<Retire>().enabled = true;
                
            }
            else{
                 GameControl.control.objectsOwned[gameObject.GetComponent<Index>().store_index].addOneTimeDestruyed();
                gameObject.GetComponent<RetireObject>().enabled = true;
            }
            // Removing the component stops retirement from running a second time.
            Destroy(this);
		}
    }

    public float getHealth()
    {
        return this.health;
    }
    
    public void restoreHealth()
    {
        this.health = this.initHealth;
    }

	public void setInitHealth(float value)
	{
		initHealth = value;
		health = this.initHealth;
	}
}
