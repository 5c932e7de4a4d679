using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Damages each object with Health inside the trigger at most once per cooldown. First contact only
/// registers the object in hurtables with a full cooldown, so damage starts one cooldown later.
/// Update counts down every entry, and leaving the trigger drops that object's entry.
/// </summary>
public class ExplosionDamage : MonoBehaviour {

    public float damage;
    public float cooldown;
    public bool add;
    public List<Hurtable> hurtables = new List<Hurtable>();


    void Update()
    {
        for (int i = 0; i < hurtables.Count; i++)
        {
            hurtables[i].cd -= Time.deltaTime;
        }
    }

    void OnTriggerStay2D(Collider2D col) 
    {
        Collide(col);
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        Collide(col);
    }

    void OnTriggerExit2D(Collider2D col) 
    {
        for (int i = 0; i < hurtables.Count; i++)
        {
            if (col.gameObject.Equals(hurtables[i].gameobject))
            {
                // The break right after Remove stops the loop from running over the shifted list.
                hurtables.Remove(hurtables[i]);
                break;
            }
        }
    }

	/// <summary>
	/// With cooldown 0.5, an object entering at t = 0 is first damaged on the first contact
	/// callback at or after t = 0.5, then again 0.5 s later.
	/// </summary>
	private void Collide(Collider2D col) 
    {
		 if (col.GetComponent<Health>() != null)
		 {
            add = true;
            for(int i = 0 ; i < hurtables.Count ; i++){
                if (col.gameObject.Equals(hurtables[i].gameobject)){
                    if (hurtables[i].cd <= 0){
                        col.GetComponent<Health>().ReceiveDamage(damage);
                        hurtables[i].cd = cooldown;
                    }
                    add = false;
                    break;
                }
            }

            if (add)
            {
                Hurtable h = new Hurtable();
                h.gameobject = col.gameObject;
                h.cd = cooldown;
                hurtables.Add(h);
            }
		}
	}
}

/// <summary>
/// Pairs a tracked object with the time left before it can be damaged again.
/// </summary>
public class Hurtable
{
    public GameObject gameobject;
    public float cd;
}
