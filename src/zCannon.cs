/*
 * Turret that turns smoothly toward lookAtTarget each frame. Every fireRate seconds it spawns a
 * projectile at its spawnPoint child and pushes it along its facing.
 */
using UnityEngine;

public class zCannon : MonoBehaviour {
	public Transform lookAtTarget;
	public Transform projectile;
	public float angularSpeed = 1.0f;
	public float force = 2000.0f;

	// Firerate
	public float fireRate = 2;
	private float nextFire;

	void Start () {
		nextFire = Time.time;
	}

	void Update () {
        // Rotate towards the target
        Quaternion lookRotation = Quaternion.LookRotation(lookAtTarget.position - transform.position);
        // Each frame covers a fraction of the remaining angle, so the turn slows as it nears the
        // target.
        transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime*angularSpeed);

        // Fire! if we have reached the given rate
        if (Time.time > nextFire) 
		{
			nextFire = Time.time + fireRate;

            Transform newProjectile = Instantiate(projectile, transform.Find("spawnPoint").position, Quaternion.identity)as Transform;
			newProjectile.rigidbody.AddForce(transform.forward * force);
		}
	}
}
