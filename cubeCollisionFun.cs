using UnityEngine;


public class cubeCollisionFun : MonoBehaviour
{
	//==In_Editor_variable_declaration
	public Transform explosionPrefab;

	void Start ()
	{

	}
	
	void Update ()
	{
		
	}

	//=Cube collision with goat start cube explosion
	void OnCollisionEnter (Collision collision)
	{
		// Any collision, not only the goat, places an explosion at the first contact with its up
		// axis along the normal.
		Debug.Log ("Cube Explosion");
		// Find first contact.
		ContactPoint contact = collision.contacts [0];

		// Get rotation.
		Quaternion rotation = Quaternion.FromToRotation (Vector3.up, contact.normal);

		// Get position.
		Vector3 position = contact.point;

		// Apply.
		Instantiate (explosionPrefab, position, rotation);
	}
}
