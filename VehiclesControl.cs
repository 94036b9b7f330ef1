/*
 * Stops this vehicle's hoMove when an object tagged Ninja is within 10 units ahead, and restarts
 * it at speed 4 once nothing is. Three forward rays are cast in order: from the center, then 0.7
 * units to either side along world x.
 */
using UnityEngine;



public class VehiclesControl : MonoBehaviour
{

	RaycastHit hit;

	bool isstop = true;

	void Start ()
	{

	}

	void Update ()
	{
		Debug.DrawRay (transform.position, transform.forward * 10, Color.blue);
		Debug.DrawRay (new Vector3 ((transform.position.x + 0.7f), transform.position.y, transform.position.z), transform.forward * 10, Color.red);
		Debug.DrawRay (new Vector3 ((transform.position.x -0.7f), transform.position.y, transform.position.z), transform.forward * 10, Color.green);

		
		// Only the first ray that hits anything is checked for the Ninja tag. A non-Ninja hit
		// leaves isstop unchanged, so the vehicle keeps its last state until all rays miss.
		if (Physics.Raycast (transform.position, transform.forward, out hit, 10)) { 
				if (hit.collider.gameObject.tag == "Ninja") {
					Debug.Log ("paused " + hit.collider.gameObject.tag);
					transform.GetComponent<hoMove> ().ChangeSpeed (0f);
					isstop = false;
				}

			
			} 
		
		else if (Physics.Raycast (new Vector3 ((transform.position.x + 0.7f), transform.position.y, transform.position.z), transform.forward, out hit, 10)) { 

			

			

				if (hit.collider.gameObject.tag == "Ninja") {
				Debug.Log ("paused " + hit.collider.gameObject.tag);
					transform.GetComponent<hoMove> ().ChangeSpeed (0f);
					isstop = false;
				}

			
			} 
			else if (Physics.Raycast (new Vector3 ((transform.position.x -0.7f), transform.position.y, transform.position.z), transform.forward, out hit, 10)) { 
				
				if (hit.collider.gameObject.tag == "Ninja") {
				
				Debug.Log ("paused " + hit.collider.gameObject.tag);
				transform.GetComponent<hoMove> ().ChangeSpeed (0f);
				isstop = false;

			}
			
			
		}
		else {
			isstop = true;
		}
		
		
		Debug.Log ("is stop: " + isstop);
		if (isstop) {
			transform.GetComponent<hoMove> ().ChangeSpeed (4f);
		}
	}
}
