/*
 * Destroys the object it is on delay seconds after it starts, three by default.
 */
using UnityEngine;

[System.Serializable]
public class TimedDestroy : MonoBehaviour {
	public float delay = 3.0f;
	
	public void Start () {
		Destroy (gameObject, delay);
	}
}
