/*
 * Spawns one copy of the prefab each time something enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class Rocks : MonoBehaviour {
	public Transform prefab;
	
	public void OnTriggerEnter () {
		Instantiate(prefab);
	}
}
