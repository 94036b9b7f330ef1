/*
 * Each trigger entry spawns a random prefab and, five seconds later, makes it kinematic so physics
 * stops moving it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RockDropper : MonoBehaviour {

	
	public Transform[] prefabs;
	public int prefabsLength;
	// Use this for initialization
	public void Start () {
		prefabsLength=prefabs.Length;
	
	}
	
	public IEnumerator OnTriggerEnter () {
		Transform clone;
		// Integer Random.Range excludes 4, so this picks index 0 to 3 and needs at least four
		// prefabs.
		clone = (Transform) Instantiate(prefabs[Random.Range(0,4)]);
		yield return new WaitForSeconds(5);
		clone.rigidbody.isKinematic=true;
	}
}
