/*
 * Plays the assigned dieAnimation on this object when a collider tagged Goat hits it.
 */
using UnityEngine;


public class StaticGoatCollision : MonoBehaviour
{
	//==In_Editor_variables_declarations
	public AnimationClip dieAnimation;

	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	//== Whenever a collision with goat happens
	void OnCollisionEnter (Collision collision)
	{
		if (collision.transform.tag == "Goat") {
			animation.clip = dieAnimation;
			animation.Play ();
		}
	}
}
