/*
 * Tracks an integer energy amount and replays a feedback animation on every change. Rebind resets
 * the Animator so the clip restarts from the beginning, and the "in" and "left" flags then select
 * which state plays. No bound is checked, so energy can go below zero.
 */
using UnityEngine;


public class Energy : MonoBehaviour{
    public int energy;

    public Animator anim;

    public void EnergyIn( int quantity ){
        energy += quantity;

        anim.Rebind();
        anim.SetBool( "in", true );
        anim.SetBool("left", false);
        anim.enabled = true;
    }

    public void EnergyOut( int quantity ){
        energy -= quantity;

        anim.Rebind();
        anim.SetBool( "in", false );
        anim.SetBool("left", false);
        anim.enabled = true;
    }

    public void EnergyLeft(){
        anim.Rebind();
        anim.SetBool("left", true);
        anim.enabled = true;
    }
}
