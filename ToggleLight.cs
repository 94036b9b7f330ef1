/*
 * Each Fire call switches this object's light on or off, ignoring calls that come within fireRate
 * seconds of the last toggle.
 */
using UnityEngine;

[System.Serializable]
public class ToggleLight : MonoBehaviour {
	public float fireRate= 0.5f;
	float nextFire;
	
	public void Fire () {
		if (Time.time > nextFire) {
			nextFire = Time.time + fireRate;
		if(light.enabled) {
			light.enabled=false;
		} else{ light.enabled = true; }
	}
}
}
