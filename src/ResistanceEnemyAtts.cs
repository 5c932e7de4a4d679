using UnityEngine;

/// <summary>
/// Makes a resistance enemy stronger with the wave: more health and damage, a faster walk and
/// shorter shot cooldowns. The enemy's own data script sets the base stats in its Start, so the
/// scaling is applied in the first Update, after every Start.
/// </summary>
public class ResistanceEnemyAtts : MonoBehaviour {

	private int wave;

	public void SetAttributes(int wave)
	{
		this.wave = wave;
	}

	void Update ()
	{
		// Each wave after the first adds 10% health, 5% damage, 2% speed and 5% fire rate.
		int waves = wave - 1;
		Health health = GetComponent<Health>();
		if (health != null)
			health.setInitHealth(health.getHealth() * (1f + 0.1f * waves));
		if (GetComponent<EnemyHit>() != null)
			GetComponent<EnemyHit>().multiplyDamage(1f + 0.05f * waves);
		if (GetComponent<EnemyMove>() != null)
			GetComponent<EnemyMove>().multiplyMovementSpeed(1f + 0.02f * waves);
		if (GetComponent<EnemyShoot>() != null)
			GetComponent<EnemyShoot>().fractionateCooldown(1f + 0.05f * waves);
		Destroy(this);
	}
}
