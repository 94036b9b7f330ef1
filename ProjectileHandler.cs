/*
 * On impact, spawns an explosion facing along the contact normal and plays the hit sound; objects
 * tagged "Don't Destroy" keep this projectile, which only loses its rigidbody after five seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ProjectileHandler : MonoBehaviour {
	public AudioClip hitSound;
	public GameObject explosion;
	
	public void Start () {
	}
	
	public void Update () {
	}
	public IEnumerator OnCollisionEnter (Collision collision) {
		ContactPoint contact = collision.contacts[0];
		Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
		if(collision.transform.tag!="Don't Destroy") {
			// Targets without a BeenHit method are passed over without an error.
			collision.transform.SendMessage("BeenHit", SendMessageOptions.DontRequireReceiver);
			Object.Instantiate(explosion,contact.point,rotation);
			audio.PlayOneShot(hitSound);
			yield return null;
			Object.Destroy(gameObject,1);
		} else{
			audio.PlayOneShot(hitSound);
			Object.Destroy(rigidbody,5);
		}
	}
}
