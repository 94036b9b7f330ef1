using UnityEngine;

[System.Serializable]
public class SentryGun : MonoBehaviour {
	public Transform target;
	
	public float range = 30;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Beyond range the gun keeps its last facing; otherwise it tracks the target.
		if(Vector3.Distance(transform.position, target.position) > range) {
			
		}
		else{
			transform.LookAt(target);
		}
		
	}
}
