/*
 * Spawns the projectile prefab here at most once per fireRate seconds while Fire1 is held,
 * launching it forward and playing the fire sound.
 */
using UnityEngine;

[System.Serializable]
public class Projectile : MonoBehaviour {
	public GameObject projectile;
	public float fireRate= 0.5f;
	float nextFire;
	public float speed = 5;
	public AudioClip weaponFireFX;

	public void Start () {
	}
	
	public void Update () {
		if (Input.GetButton("Fire1") && Time.time > nextFire) {
			nextFire = Time.time + fireRate;
			GameObject theProjectile = (GameObject) Object.Instantiate(projectile, transform.position,transform.rotation);
			theProjectile.rigidbody.velocity = transform.TransformDirection(new Vector3(0,0,speed));
			// Keeps the new projectile from hitting the root object that fired it.
			Physics.IgnoreCollision(theProjectile.collider, transform.root.collider);
			audio.PlayOneShot(weaponFireFX);
		}
	}
}
