/*
 * Makes this enemy shoot Wolf_ once Wolf_ stays within radius_player for 2 seconds while not
 * running. It turns toward wolf_mesh, fires a bullet clone toward bulet_move_to, plays the wolf's
 * death animation and disables the player's Gorrila component. After a further wait it loads the
 * Game Over scene. Touching an object tagged Goat switches from cam1 to cam2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class Soldier_Fire : MonoBehaviour
{
	#region In_Editor_variables
	//==target cube
	public GameObject actual_Bulet;

	public GameObject cube;
	public Transform Wolf_Player;
	public GameObject Wolf_;
	public float chek;
	//==Distance
	private float distance_player;

	public Transform wolf_mesh;
	public GameObject player;
	public Camera cam1;
	public Camera cam2;
	public int Colision_Chek;
	public int death_chek;

	public GameObject blood;

	public Transform bulet_move_to;

	public float radius_player = 5;

	#endregion
	void Start ()
	{
	
	}

	//==Distance Between Butanla enemy And Goat at Runtime in game
	void Update ()
	{
		distance_player = Vector3.Distance (gameObject.transform.position, Wolf_.gameObject.transform.position);
		if (distance_player < radius_player && !Wolf_.animation.IsPlaying ("Run")) {
			// A new Delay starts each frame the condition holds, and StopCoroutine by name stops
			// them all, so firing needs 2 seconds of unbroken nearness.
			StartCoroutine ("Delay");


		}
		else {
			StopCoroutine ("Delay");
		}
	}
	void OnCollisionEnter (Collision collision)
	{
		//==Gorrila Collision Happened
		if (collision.collider.tag == "Goat") {
			
			Debug.Log ("okkkkkkkkkkkk");
			cam2.enabled = true;
			cam1.enabled = false;
		}
	}

	void OnCollisionExit (Collision colision)
	{

	}



	IEnumerator Delay ()
	{

		yield return new WaitForSeconds (2);
		// chek turns 1 after the first shot, so Delay instances that finish later do nothing.
		if (chek == 0) {
			this.audio.Play ();
			this.gameObject.animation.Play ("FireReady_squat");
			player.GetComponent<Gorrila> ().enabled = false;
			this.gameObject.transform.LookAt (wolf_mesh);


			GameObject bullet = (GameObject)Instantiate (actual_Bulet, cube.transform.position, cube.transform.rotation);
			bullet.renderer.enabled = true;

			iTween.MoveTo (bullet, iTween.Hash ("position", bulet_move_to.position, "EaseType", "linear", "time", 0.5f));


			chek = 1;

			Wolf_.animation.Play ("2LegsDeath");
			Time.timeScale = 0.7f;
			Destroy (bullet, 1f);
			StartCoroutine (GameOverDelay ());
		}
	}

	IEnumerator GameOverDelay ()
	{
		Time.timeScale = 1f;
		yield return new WaitForSeconds (2);
		PlayerPrefs.SetString ("GameOver", "over");
		PlayerPrefs.Save ();
		Application.LoadLevel ("Game Over");
	}
}
