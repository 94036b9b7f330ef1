/*
 * Lets the player kill this soldier once with the attack button. The handler hides the jump
 * button, may switch to the second camera, and plays alternating attack animations with a death
 * animation in slow motion. It also shows a floating score and adds 15 to the saved score. A
 * coroutine waits, then restores time scale, cameras, the Gorrila component and the buttons.
 * Update keeps the score text matched to the saved value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class SoldierScript : MonoBehaviour
{


	#region In_Editor_Variables
	public GameObject BeetAnimationButton;
	public Camera MainCam;
	public Camera cam2;

	public GameObject Blood;
	public GameObject GorrilaObject;
	public static bool pressed;
	public GameObject scoreObject;
	public GameObject hintBtn;
	public AudioClip deadSound;
	public AudioClip AttackSound;
	public TextMesh scoretext;

	#endregion

	#region Private_variables

	private int count = 0;
	private int animCount=0;
	private bool anim=false;
	#endregion

	#region Private_variables_initialize_declaration = Int
	private int score = 15;
	#endregion

	#region Public_variables_initialize_assignment
	public static int soldierHitCounts = 0;
	#endregion

	void Start (){
		BeetAnimationButton.GetComponent<DialogButton> ().TouchDown_Click_Event += 	BeetAnimationButtonAction;

	// soldierHitCounts is static, so it is shared by every soldier and cleared to zero whenever
	// any soldier starts.
	soldierHitCounts = 0;
	}

	void BeetAnimationButtonAction (GameObject go)
	{
		// count becomes 1 at the end, so later presses do nothing for this soldier.
		if (count == 0) {
			pressed = true;
			this.gameObject.tag = "Untagged";
			GorrilaObject.transform.LookAt (this.gameObject.transform);
			this.gameObject.transform.GetChild (2).GetComponent<BoxCollider> ().enabled = false;

			//===Jump change == Make the jump button off here
			GameObject.Find ("JumpButton").GetComponent<DialogButton> ().enabled = false;
			GameObject.Find ("JumpButton").renderer.enabled = false;
			GameObject.Find ("JumpButton").transform.GetChild (0).transform.GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("JumpButton").transform.GetChild (1).transform.GetComponent<SpriteRenderer> ().enabled = false;

			if (GorrilaCollisionScript.HomeEntranceChek != 1) {
				MainCam.enabled = false;
				cam2.enabled = true;
			}
			if (this.gameObject.transform.GetChild (3).gameObject.name == "enemy_dot") {
				this.gameObject.transform.GetChild (3).gameObject.SetActive (false);
			}
			GameObject blood_ = (GameObject)Instantiate (Blood, this.gameObject.transform.GetChild (0).position, this.gameObject.transform.GetChild (0).rotation);
			Destroy (blood_, 2f);

			// GameConstants.anim is shared, so successive kills alternate between the thrust and
			// the swing animation.
			if (!GameConstants.anim) {
				Debug.Log ("1st Animation");
				GorrilaObject.animation.Play ("S_1H_sword_thrust");

				GameConstants.anim = true;
			} else if (GameConstants.anim) {
				Debug.Log ("2nd Animation");
				GorrilaObject.animation.Play ("S_2W_R_swing_right");

				GameConstants.anim = false;
			}


			Debug.Log ("animation Count: " + animCount);
			// At 0.4 time scale, the 3 second wait in AnimationButtonDelay lasts about 7.5 real
			// seconds, since WaitForSeconds counts scaled time.
			Time.timeScale = 0.40f;
			GorrilaObject.GetComponentInParent<Gorrila> ().enabled = false;
			if (this.transform.GetComponent<hoMove> ()) {
				this.transform.GetComponent<hoMove> ().Stop ();
			}
			this.gameObject.GetComponentInParent<BoxCollider> ().enabled = false;

			this.gameObject.animation.Play ("Daying_on_belt");
			StartCoroutine (AnimationButtonDelay ());

			soldierHitCounts = 1;
			BeetAnimationButton.GetComponent<DialogButton> ().enabled = false;
			BeetAnimationButton.renderer.enabled = false;
			hintBtn.SetActive (false);
	
		

			DisplayTextOnCollision ();
			Camera.main.audio.PlayOneShot (deadSound);
			Camera.main.audio.PlayOneShot (AttackSound);

			// Adds 15 directly to the saved scoreValue, matching the 15 shown by
			// DisplayTextOnCollision.
			PlayerPrefs.SetInt ("scoreValue", PlayerPrefs.GetInt ("scoreValue") + 15);
			scoretext.text = PlayerPrefs.GetInt ("scoreValue").ToString ();
			PlayerPrefs.Save ();

			Debug.Log ("ninja Score is : " + PlayerPrefs.GetInt ("scoreValue").ToString ());

			count = 1;
		}
	}

	IEnumerator AnimationButtonDelay ()
	{
		yield return new WaitForSeconds(3);
		Time.timeScale = 1;
		MainCam.enabled = true;
		cam2.enabled = false;
		GorrilaObject.GetComponentInParent<Gorrila> ().enabled = true;
		BeetAnimationButton.GetComponent<DialogButton> ().enabled = true;
		GameObject.Find ("JumpButton").renderer.enabled = true;
		GameObject.Find ("JumpButton").GetComponent<DialogButton> ().enabled = true;
		GameObject.Find ("JumpButton").transform.GetChild (0).transform.GetComponent<SpriteRenderer> ().enabled =true;
		GameObject.Find ("JumpButton").transform.GetChild (1).transform.GetComponent<SpriteRenderer> ().enabled =true;
		// Resetting local rotation undoes the LookAt done when the attack began.
		GorrilaObject.gameObject.transform.localEulerAngles = Vector3.zero;
	

		hintBtn.SetActive (true);
		
	
	}

	void DisplayTextOnCollision ()
	{
		// Each call clones scoreObject, shows the private score of 15, grows it, drifts it up and
		// right, fades it out and destroys it after 2 seconds.
		GameObject scoreObject_ =(GameObject) Instantiate (scoreObject, scoreObject.transform.position, scoreObject.transform.rotation);
		scoreObject_.renderer.enabled=true;
		TextMesh tm = scoreObject_.GetComponent<TextMesh>();
		tm.text = score.ToString ();

		iTween.ScaleTo(scoreObject_,iTween.Hash("x",0.4f,"y",0.4f,"time",0.3f,"easetype",iTween.EaseType.easeOutBack));

		// The x drift is random between 0.1 and 0.9 units, as Range(1f, 9f) is divided by 10.
		iTween.MoveTo(scoreObject_, iTween.Hash("x",scoreObject_.transform.position.x+UnityEngine.Random.Range(1f,9f)/10,"y",scoreObject_.transform.position.y+1f,"time",1f,"easetype",iTween.EaseType.easeOutBack));
		iTween.FadeTo (scoreObject_, iTween.Hash ("alpha",  0,"time",1f));
		Destroy (scoreObject_, 2f);
	}

	void Update ()
	{
		// Reads the saved scoreValue every frame, so points added by other scripts show here too.
		scoretext.text = PlayerPrefs.GetInt ("scoreValue").ToString ();
	}

}
