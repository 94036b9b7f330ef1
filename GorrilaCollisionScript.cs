/*
 * Handles the player character's contact with level triggers and collisions, and drives the
 * climbing, jumping, rope-sliding, weapon pickup, combat and game-over sequences that follow. Each
 * contact is routed by tag or object name. Most sequences freeze the parent's Gorrila movement and
 * the jump and hint buttons, swap between cam1 and cam2, and start a coroutine or set a flag; a
 * later trigger, coroutine or Update then undoes them. Score and progress are kept in PlayerPrefs
 * keys such as "scoreValue", "weaponenable" and "Level", which Start, Update and the collision
 * branches all read and write.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class GorrilaCollisionScript : MonoBehaviour
{
/// <summary>
/// Points shown in the floating score text. It starts at 15 and goatCollidedWithObjectType rewrites
/// it from the parent tag of a newly hit Hurdle or Enemy.
/// </summary>
int score = 15;
	/// <summary>
	/// Raised with the object just hit by the hunt and Hurdle/Enemy branches. The lastHitObject
	/// check means hitting the same object twice in a row raises it only once.
	/// </summary>
	public static event System.Action<GameObject> GoatCollisionWithObjectType;
	public static int col_chek=0;



	public GameObject scoreObject;
	/// <summary>
	/// Last object that raised the event, used to skip repeated contacts with the same object.
	/// </summary>
	private GameObject lastHitObject;

	Gorrila goatScript;
	/// <summary>
	/// While true, Update lifts the parent a little every frame; set by the roofup trigger and
	/// cleared by roofstay.
	/// </summary>
	bool goClimb;
	/// <summary>
	/// Each rope flag makes Update face its own look target and head for ropeSlidingTarget2; the
	/// ropedown trigger clears all three.
	/// </summary>
	bool ropeSlide;
	bool ropeSlide2;
	bool ropeSlide3;
	public GameObject ropeSlidingTarget1;
	public GameObject ropeSlidingTarget12;
	public GameObject ropeSlidingTarget13;
	/// <summary>
	/// Shared end point of all three rope slides.
	/// </summary>
	public GameObject ropeSlidingTarget2;

	public GameObject bullet;
	public GameObject Blood;
	/// <summary>
	/// Cached by the roofup branch and reused by the roofstay branch to switch the same colliders
	/// off again.
	/// </summary>
	GameObject[] roofstay;
	public Camera cam1;
	public Camera cam2;
	public GameObject healthBar;
	public TextMesh Health_Increasing_Animals_text;
	public GameObject Blinking_Button;
	public GameObject AttackButton;
	public GameObject fightButton;
	/// <summary>
	/// Set to 1 on shield contact, after which Update and OnCollisionExit keep the attack button
	/// hidden and the hunt branch stops showing it.
	/// </summary>
	public int AttackButtonChek;
	public static int HomeEntranceChek;
	/// <summary>
	/// Guards the shield branch so only one bullet is ever spawned until Start resets it.
	/// </summary>
	public static int BuletChek;
	public Camera AnimatedCam;
	public AudioClip FireSound;
	public GameObject hintBtn;
	public TextMesh scoretext;
	public AudioClip Gorrilla_DeathSound;
	public AudioClip LionDeathSound;
	public AudioClip FoxDeathSound;
	public AudioClip ApeDeathSound;
	public AudioClip NinjaAtackSound;
	
	public GameObject Joystick_Obj;
	public GameObject JumpBtn;

	/// <summary>
	/// Set by the water trigger and never cleared here.
	/// </summary>
	public static bool waterCheck;
	public GameObject PlayerHealth; 	// use for make ninja health slider.
	public GameObject mapCamera;
	public GameObject objectiveDialog;
	/// <summary>
	/// Every entry is checked on each ENinja contact; only the ones whose animation is playing
	/// drain health.
	/// </summary>
	public GameObject[] EnemyNinja;
	public GameObject allPlayerWeapons;

	public GameObject Arrow;
	/// <summary>
	/// Indexed by Level - 1 in Update, so level 3 points the arrow at element 2.
	/// </summary>
	public Transform[] TargetArray;
	public TextMesh scoretext2;
	public GameObject NinjaAnimation2;
	public GameObject NinjaAnimation;
	
	public GameObject ArrestDaiload;


	// Use this for initialization
	void Start()
	{
		// Level 0 also falls into the final else branch, so it sets collectWeapon too.
		if(PlayerPrefs.GetInt("Level")==1)
		{
		}
		else if(PlayerPrefs.GetInt("Level")==3)
		{
			NinjaAnimation.SetActive(true);
			StartCoroutine(NinjaArrestedAnimation());

		}else if(PlayerPrefs.GetInt("Level")==7)
		{
			NinjaAnimation2.SetActive(true);
			StartCoroutine(NinjaArrestedAnimation());
		}



		else{
			NewObjeciveScript.collectWeapon=true;
		}

		if(PlayerPrefs.GetInt("Level")==0)
		{
			hintBtn.transform.GetComponent<SpriteRenderer>().enabled=false;
		}

		if(PlayerPrefs.GetInt("weaponenable")==0)
		{
			allPlayerWeapons.SetActive(false);
		}
		// The run score is reset to 0 and saved at every scene start, before Update starts
		// mirroring it into scoretext2.
		PlayerPrefs.SetInt("scoreValue",0);
				scoretext2.text = PlayerPrefs.GetInt("scoreValue").ToString();
		PlayerPrefs.Save();	
		AttackButtonChek = 0;
		HomeEntranceChek = 0;
		BuletChek = 0;
		goatScript = this.transform.GetComponentInParent<Gorrila> ();


	}
	/// <summary>
	/// Runs on levels 3 and 7. After 4 seconds it lifts the "arresteddailog" object 5 units over 1
	/// second, then 3 seconds later hides both ninja animations, whichever one was shown.
	/// </summary>
	IEnumerator NinjaArrestedAnimation()
	{
		yield return new WaitForSeconds(4);
		iTween.MoveBy(GameObject.Find("arresteddailog"),iTween.Hash("y",5,"time",1,"easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds(3);
		NinjaAnimation.SetActive(false);
		NinjaAnimation2.SetActive(false);
	}

	IEnumerator Bullet_Creator()                                    //camera delay
	{
		yield return new WaitForSeconds(0.1f);
		// Relies on Unity naming instances "(Clone)", so it finds the bullet spawned by the shield
		// branch only when that prefab is named AS_Bullet.
		GameObject.Find ("AS_Bullet(Clone)").transform.GetChild (0).GetComponent<Camera> ().enabled = true;
	}

	IEnumerator afterJump()
	{
		yield return new WaitForSeconds(0.4f);
		// Translate uses the parent's local space, so the parent moves 5 units along its own
		// forward axis while movement is still disabled by the jumpup trigger.
		this.transform.parent.Translate(0,0,5);
		yield return new WaitForSeconds(0.4f);
		GameObject.Find ("Player").transform.GetComponent<Gorrila>().enabled=true;
	}

	/// <summary>
	/// Completes the weaponpoint sequence 2 seconds later. Writing weaponenable = 1 makes Start
	/// keep the weapons visible on later loads, and lets the hunt branch show the attack button.
	/// </summary>
	IEnumerator weaponEnabled()
	{
		yield return new WaitForSeconds(2);
		// Hides only the first object found with the boxweapon tag.
		GameObject.FindGameObjectWithTag("boxweapon").SetActive(false);
		allPlayerWeapons.SetActive(true);
		GameObject.Find ("Player").transform.GetComponent<Gorrila>().enabled=true;
		JumpBtn.transform.GetComponent<DialogButton>().enabled=true;
		hintBtn.transform.GetComponent<DialogButton>().enabled=true;
		PlayerPrefs.SetInt("weaponenable",1);
		NewObjeciveScript.collectWeapon=true;
	}



	/// <summary>
	/// Every tag test is a separate if, so one trigger can run several branches only if their tags
	/// match; in practice each collider runs at most one.
	/// </summary>
	void OnTriggerEnter (Collider other){


		if (other.collider.tag == "roofup") {

			// Enables the landing colliders for the climb. The roofstay branch switches them off
			// again, so they can only be reached while climbing.
			roofstay = GameObject.FindGameObjectsWithTag("roofstay");

			for (int i=0; i<roofstay.Length; i++) {
				roofstay [i].transform.GetComponent<BoxCollider> ().enabled = true;
			}
			GameObject.Find ("Player").transform.GetComponent<Gorrila> ().enabled = false;
			JumpBtn.transform.GetComponent<DialogButton>().enabled=false;
			hintBtn.transform.GetComponent<DialogButton>().enabled=false;
			transform.animation.Play ("M_Climb_up");
			// ClampForever holds the last climb pose while Update keeps lifting the parent.
			transform.animation ["M_Climb_up"].wrapMode = WrapMode.ClampForever;
			transform.animation ["M_Climb_up"].speed = 1.0f;

			goClimb = true;
		}

		if (other.collider.tag == "roofstay") {
			goClimb = false;
			GameObject.Find ("Player").transform.GetComponent<Gorrila> ().enabled = true;
			transform.animation.Play ("S_IDLE");
			// Snaps the parent 3 units above the landing collider to end the climb.
			transform.parent.transform.position = new Vector3(other.collider.transform.position.x,other.collider.transform.position.y+3,other.collider.transform.position.z); 
			JumpBtn.transform.GetComponent<DialogButton>().enabled=true;
			hintBtn.transform.GetComponent<DialogButton>().enabled=true;

			for (int i=0; i<roofstay.Length; i++) {
				roofstay [i].transform.GetComponent<BoxCollider> ().enabled = false;
			}
		}

		if (other.collider.tag == "jumpup") {
			GameObject.Find ("Player").transform.GetComponent<Gorrila> ().enabled = false;
			transform.animation.Play ("M_Jump_runing");
			transform.animation ["M_Jump_runing"].speed = 1.0f;
			StartCoroutine(afterJump());
		}
		
		if (other.collider.tag == "climbpoint") {

			other.collider.gameObject.SetActive(false);
		}
		
		if (other.collider.tag == "weaponpoint") {

			other.collider.gameObject.SetActive(false);

			GameObject.Find ("Player").transform.GetComponent<Gorrila> ().enabled = false;
			JumpBtn.transform.GetComponent<DialogButton>().enabled=false;
			hintBtn.transform.GetComponent<DialogButton>().enabled=false;
			transform.animation.Play ("S_IDLE");
			// Turns the upperbox object to local y 345 over 1 second while controls stay frozen
			// until weaponEnabled runs.
			iTween.RotateTo(GameObject.Find("upperbox").gameObject,iTween.Hash("y",345f,"time",1f,"easetype",iTween.EaseType.easeInSine,"islocal",true));
			Arrow.SetActive(false);
			StartCoroutine(weaponEnabled());

		}

		if (other.collider.tag == "arrow") {

			other.collider.gameObject.SetActive(false);
			Arrow.SetActive(false);
		}


		if (other.collider.tag == "ropesliding") {

			cam1.enabled = false;
			cam2.enabled = true;
			JumpBtn.transform.GetComponent<DialogButton>().enabled=false;
			hintBtn.transform.GetComponent<DialogButton>().enabled=false;
			transform.animation.Play ("ropeslide");
			transform.animation ["ropeslide"].speed = 1;
			transform.animation ["ropeslide"].wrapMode = WrapMode.Loop;
			GameObject.Find ("Player").transform.GetComponent<Gorrila> ().enabled = false;
			// Snaps the parent 1.3 units above the start trigger and then deactivates the trigger,
			// so the slide starts once; Update does the travel.
			this.transform.parent.position = new Vector3(other.collider.transform.position.x,other.collider.transform.position.y+1.3f,other.collider.transform.position.z); 
			ropeSlide = true;
			other.gameObject.SetActive(false);

		}
		
		if (other.collider.tag == "ropesliding2") {

			cam1.enabled = false;
			cam2.enabled = true;
			JumpBtn.transform.GetComponent<DialogButton>().enabled=false;
			hintBtn.transform.GetComponent<DialogButton>().enabled=false;
			transform.animation.Play ("ropeslide");
			transform.animation ["ropeslide"].speed = 1;
			transform.animation ["ropeslide"].wrapMode = WrapMode.Loop;
			GameObject.Find ("Player").transform.GetComponent<Gorrila> ().enabled = false;
			this.transform.parent.position = new Vector3(other.collider.transform.position.x,other.collider.transform.position.y+1.3f,other.collider.transform.position.z); 
			ropeSlide2 = true;
			other.gameObject.SetActive(false);

		}

		if (other.collider.tag == "ropesliding3") {

			cam1.enabled = false;
			cam2.enabled = true;
			JumpBtn.transform.GetComponent<DialogButton>().enabled=false;
			hintBtn.transform.GetComponent<DialogButton>().enabled=false;
			transform.animation.Play ("ropeslide");
			transform.animation ["ropeslide"].speed = 1;
			transform.animation ["ropeslide"].wrapMode = WrapMode.Loop;
			GameObject.Find ("Player").transform.GetComponent<Gorrila> ().enabled = false;
			// Same as the other slides, but with a 1.9 unit lift and its own look target.
			this.transform.parent.position = new Vector3(other.collider.transform.position.x,other.collider.transform.position.y+1.9f,other.collider.transform.position.z); 
			ropeSlide3 = true;
			other.gameObject.SetActive(false);

		}

		if (other.collider.tag == "ropedown") {

			cam1.enabled = true;
			cam2.enabled = false;
			JumpBtn.transform.GetComponent<DialogButton>().enabled=true;
			hintBtn.transform.GetComponent<DialogButton>().enabled=true;
			ropeSlide = false;
			ropeSlide2 = false;
			ropeSlide3 = false;
			// Clears the per-frame LookAt tilt left by the slide before control returns.
			this.transform.parent.transform.rotation = Quaternion.identity;

			GameObject.Find ("Player").transform.GetComponent<Gorrila> ().enabled = true;
			transform.animation.Play ("S_IDLE");

		}

		if(other.collider.tag == "mapPlace")
		{
			Debug.Log(" . . . map Created . . .");
			mapCamera.SetActive(true);
			// Deactivates the object named mapPlace, so the map is set up once per scene load; the
			// saved key records it.
			GameObject.Find("mapPlace").SetActive(false);
			PlayerPrefs.SetInt("mapPlace",1);
			PlayerPrefs.Save();			
	
		}
	}
	
	/// <summary>
	/// Runs every physics step while inside the trigger, so the abyss idle animation and cam2 are
	/// reapplied for as long as contact lasts.
	/// </summary>
	void OnTriggerStay(Collider other){
	        if (other.collider.gameObject.tag == "slide") {
						Debug.Log ("slider");
						gameObject.animation.Play ("M_Climbing_abyss_idle");
						cam1.enabled = false;
						cam2.enabled = true;
				}
				if (other.collider.gameObject.tag == "water") {
						
						waterCheck = true;
				}

			}
	void OnTriggerExit(Collider other){
	        if (other.collider.gameObject.tag == "slide") {
						Debug.Log ("slider exit");
						cam1.enabled = true;
						cam2.enabled = false;
				}
			}
			
			void OnCollisionEnter(Collision collision) {
				if(collision.collider.tag=="ENinja")	
				{	
				Debug.Log("Player Ninja Health is Decrease") ;
				foreach(GameObject en in EnemyNinja)
				{
				
				// Each playing ninja takes 0.2 * deltaTime off the health bar's x scale. With
				// deltaTime 0.02 that is 0.004 per call, so one ninja brings a full bar of 1 down
				// to 0.01 in about 248 calls.
				if(PlayerHealth.transform.localScale.x>=0.01f && en.animation.isPlaying)
				{
					GameObject bloodEffect = (GameObject)Instantiate(Blood, this.gameObject.transform.position, this.gameObject.transform.rotation);
				PlayerHealth.transform.localScale = new Vector3(PlayerHealth.transform.localScale.x - 0.2f*Time.deltaTime, PlayerHealth.transform.localScale.y, PlayerHealth.transform.localScale.z);
				Destroy(bloodEffect,0.1f);
				}	
				// Once the bar is at or below 0.01, the fight button is disabled and the ninja is
				// untagged, so later contacts with it skip this branch, and the Game Over scene is
				// loaded.
				if(PlayerHealth.transform.localScale.x<=0.01f)
				{
					fightButton.GetComponent<DialogButton>().enabled=false;
					this.gameObject.animation.Play("S_Die_fall_backward");
					en.gameObject.tag="Untagged";
					StartCoroutine(GameOver());	
				} 
				}
				
				}
				if (collision.collider.tag == "sheild") {
						// Restores normal time in case it was changed elsewhere, then turns the
						// shield's owner, the player and the first hunt-tagged object to face each
						// other.
						Time.timeScale = 1;
						collision.collider.gameObject.transform.parent.LookAt (this.gameObject.transform);
						this.gameObject.GetComponentInParent<Gorrila> ().enabled = false;
						cam1.enabled = false;
						cam2.enabled = true;
						this.gameObject.transform.LookAt (collision.transform.parent.transform);
			
						GameObject.FindWithTag ("hunt").transform.LookAt (this.gameObject.transform);
						AttackButtonChek = 1;	
						if (BuletChek == 0) {
								// The bullet spawns at the shield's first child; Bullet_Creator
								// then turns on the camera inside it.
								Instantiate (bullet, collision.collider.gameObject.transform.GetChild (0).position, collision.collider.gameObject.transform.GetChild (0).rotation);
								StartCoroutine (Bullet_Creator ());
						}
						BuletChek = 1;
						Camera.main.audio.PlayOneShot (FireSound);
			
						// The joystick and buttons are deactivated and are not restored anywhere
						// here; the sequence ends through the Bullet branch and GameOver.
						JumpBtn.SetActive(false);
						hintBtn.SetActive(false);
						Joystick_Obj.SetActive(false);
						
				}
				
				if (collision.collider.tag == "hunt") {
					 // Shows the attack button and enables the hunter's SoldierScript only after
					 // the weapon is collected and before a shield contact.
					 if(AttackButtonChek != 1 && PlayerPrefs.GetInt("weaponenable")==1)
					{
						AttackButton.SetActive (true);
						AttackButton.renderer.enabled = true;
						collision.collider.gameObject.GetComponent<SoldierScript>().enabled = true;
						Debug.Log ("hunt");
						if (collision.collider.gameObject != lastHitObject) {
								lastHitObject = collision.collider.gameObject;
								if (GoatCollisionWithObjectType != null) {
									GoatCollisionWithObjectType (lastHitObject);
								}
						}
					}
				}

				if (collision.collider.tag == "Hurdle" || collision.collider.tag == "Enemy") {
						Debug.Log("ParentOfCollionedOnbject :"+collision.transform.parent.name);
						if (collision.collider.tag == "Enemy") {
								this.gameObject.transform.LookAt (collision.collider.gameObject.transform);
								this.gameObject.GetComponentInParent<Gorrila> ().enabled = false;
								cam1.enabled = false;
								cam2.enabled = true;
								// Untagging stops this enemy from starting the branch again.
								// Collision_Cam_Delay restores camera, rotation and controls after
								// 2 seconds.
								collision.gameObject.tag = "Untagged";
								GameObject.Find("JumpButton").GetComponent<DialogButton>().enabled = false;
								hintBtn.SetActive(false);
								StartCoroutine(Collision_Cam_Delay());
			
						}
						
						if (collision.collider.gameObject != lastHitObject) {
								lastHitObject = collision.collider.gameObject;
								// Score is updated only on the first contact with a given object.
								// Otherwise the floating text keeps the previous value, for
								// example 35 from a parent tagged hipo.
								goatCollidedWithObjectType (collision.collider.transform.parent.tag);
								if (GoatCollisionWithObjectType != null) {
									GoatCollisionWithObjectType (lastHitObject);
								}
						}
			
						if (collision.collider.gameObject.name.Equals ("LION")) {
						// The saved score always rises by 15 per kill, whatever the score field
						// holds. Update overwrites the scoretext2 value set just below with this
						// saved total on the next frame.
						PlayerPrefs.SetInt("scoreValue",PlayerPrefs.GetInt("scoreValue")+15);
							scoretext2.text=score.ToString();
				PlayerPrefs.Save();
								DisplayTextOnCollision ();
						
								// CompleteOthers waits for current animations to finish before the
								// swing; the thrust is then queued to follow it.
								this.gameObject.animation.PlayQueued ("S_1H_sword_swing_high_straight_down", QueueMode.CompleteOthers);
								this.gameObject.animation.PlayQueued ("S_1H_sword_thrust", QueueMode.CombineAll);
				// Turning off Way_Points before playing death keeps the animal from moving on
				// while it plays at half speed.
				collision.collider.gameObject.GetComponent<Way_Points>().enabled=false;
				collision.collider.gameObject.animation.Stop();
				collision.collider.gameObject.animation.Play("death");
				
				collision.collider.gameObject.animation["death"].speed=0.5f;
				Camera.main.audio.PlayOneShot (LionDeathSound); 
				Camera.main.audio.PlayOneShot (NinjaAtackSound); 
				NewObjeciveScript.totalLionCount++;
						}
			
			if (collision.collider.gameObject.name.Equals ("Gorilla")) {
				PlayerPrefs.SetInt("scoreValue",PlayerPrefs.GetInt("scoreValue")+15);
				PlayerPrefs.Save();
				Debug.Log("Gorilaaa :: " + PlayerPrefs.GetInt("scoreValue")) ;
				scoretext2.text=score.ToString();
				DisplayTextOnCollision ();
				
				this.gameObject.animation.PlayQueued ("S_1H_sword_swing_high_straight_down", QueueMode.CompleteOthers);
				this.gameObject.animation.PlayQueued ("S_1H_sword_thrust", QueueMode.CombineAll);
				collision.collider.gameObject.GetComponent<Way_Points>().enabled=false;
				collision.collider.gameObject.animation.Stop();
				collision.collider.gameObject.animation.Play("Death Back");
				
				collision.collider.gameObject.animation["Death Back"].speed=0.5f;
				Camera.main.audio.PlayOneShot (ApeDeathSound); 
				Camera.main.audio.PlayOneShot (NinjaAtackSound); 
				NewObjeciveScript.totalApeCount++;
			}
			
			if (collision.collider.gameObject.name.Equals ("Fox")) {
				PlayerPrefs.SetInt("scoreValue",PlayerPrefs.GetInt("scoreValue")+15);
				scoretext2.text=score.ToString();
				PlayerPrefs.Save();
				DisplayTextOnCollision ();
				
				this.gameObject.animation.PlayQueued ("S_1H_sword_swing_high_straight_down", QueueMode.CompleteOthers);
				this.gameObject.animation.PlayQueued ("S_1H_sword_thrust", QueueMode.CombineAll);
				collision.collider.gameObject.GetComponent<Way_Points>().enabled=false;
				collision.collider.gameObject.animation.Stop();
				collision.collider.gameObject.animation.Play("death");
				Camera.main.audio.PlayOneShot(FoxDeathSound); 
				Camera.main.audio.PlayOneShot (NinjaAtackSound); 
				NewObjeciveScript.totalFoxCount++;
			}	
		
				
		}
		
						// Either building part flags the home entrance through the static field;
						// nothing here resets it except Start.
						if (collision.collider.gameObject.name.Equals ("Entry Stair") || collision.collider.gameObject.name.Equals ("MainBuilding Outer")) {
								HomeEntranceChek = 1;
								Debug.Log ("Home" + HomeEntranceChek);
						}

						if (collision.collider.tag == "Bullet") {
								AnimatedCam.enabled = true;
								// Destroy is deferred to the end of the frame, so the next line
								// can still read the bullet's first child to place the blood.
								GameObject.Destroy (collision.collider.gameObject);
								GameObject bloodEffect = (GameObject)Instantiate (Blood, collision.collider.gameObject.transform.GetChild (0).position, collision.collider.gameObject.transform.GetChild (0).rotation);
								this.gameObject.animation.Play ("S_Die_knocked_backward");
								Destroy (bloodEffect, 0.7f);
								StartCoroutine(GameOver());  // dead animation and game over dialog show after some delay.

						}
				}
				
				/// <summary>
				/// The 0.1 second wait lets the death animation begin before the saved "GameOver"
				/// flag is written and the "Game Over" scene is loaded.
				/// </summary>
				IEnumerator GameOver()
				{
					yield return new WaitForSeconds(0.1f);
				PlayerPrefs.SetString("GameOver","over");
					PlayerPrefs.Save();
				
					Application.LoadLevel("Game Over");
				}

	void OnCollisionStay (Collision collision) {
				// A lasting contact with an enemy ninja keeps draining health every frame.
				if (collision.collider.tag == "ENinja") {
						OnCollisionEnter (collision);
				}
	}

	void OnCollisionExit (Collision collision) {

				// Leaving any collision hides the attack button unless the shield sequence already
				// took it over.
				if (AttackButtonChek != 1) {
						AttackButton.SetActive (false);
				}
	}
			
			void DisplayTextOnCollision()
			{
				// Clones the template at the template's own pose, so every score pop-up starts
				// from the same spot.
				GameObject scoreGameObj = (GameObject)Instantiate (scoreObject, scoreObject.transform.position, scoreObject.transform.rotation);
				scoreGameObj.renderer.enabled = true;
				TextMesh tm = scoreGameObj.GetComponent<TextMesh>();
				tm.text = score.ToString();
				iTween.ScaleTo (scoreGameObj, iTween.Hash ("x", 0.4f, "y", 0.4f, "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
				// Random.Range(1f, 9f) / 10 drifts the text 0.1 to 0.9 units right while it rises
				// 1 unit. It fades over the same second and is destroyed after 2.
				iTween.MoveTo (scoreGameObj, iTween.Hash ("x", scoreGameObj.transform.position.x+(Random.Range (1f, 9f)/10.0f ), "y", scoreGameObj.transform.position.y + 1, "time", 1f, "easetype", iTween.EaseType.easeOutBack));
				iTween.FadeTo (scoreGameObj, iTween.Hash ("alpha", 0, "time", 1f));
				Destroy (scoreGameObj, 2);
			}
	
	/// <summary>
	/// Maps a parent tag to a point value. Tags not listed leave score at its previous value.
	/// </summary>
	public void goatCollidedWithObjectType(string tag)                                   
	{

		switch (tag) {
				case "zebra":
						score = 10;
						break;
				case "lion":
						score = 20;
			break;

				case "elephent":
						score = 25;
						break;

				case "uncatagory":
						score = 30;
						break;
				case "hipo":
						score = 35;
						break;
				case "deer":
						score = 10;
						break;
				case "panther":
						score = 15;
						break;
				case "beer":
						score = 20;
						break;	

				case "Ninja_Parent":
						score = 15;
						break;
				case "wolf":
						score = 15;
						break;

		case "hunter_parent":
			score = 15;
			break;	

		case "gorila":
			score = 15;
			break;

		case "fox":
			score = 15;
			break;
		}
	}

	IEnumerator Collision_Cam_Delay()                        //camera delay on collision
	{
		yield return new WaitForSeconds (2f);
		cam1.enabled = true;
		cam2.enabled = false;
		// Resets the local rotation to undo the LookAt toward the enemy before movement is
		// re-enabled.
		this.gameObject.transform.localRotation = Quaternion.identity;
		this.gameObject.GetComponentInParent<Gorrila> ().enabled = true;
		GameObject.Find("JumpButton").GetComponent<DialogButton>().enabled = true;
		hintBtn.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
		// The on-screen total mirrors the saved score every frame, so any other text written to
		// scoretext2 lasts at most one frame.
		scoretext2.text=PlayerPrefs.GetInt("scoreValue").ToString();
		if(PlayerPrefs.GetInt("Level")!=0)
		{
		// The arrow points at the current level's target. For example, Level 1 uses element 0, and
		// level 0 hides the arrow instead.
		Arrow.transform.LookAt(TargetArray[PlayerPrefs.GetInt("Level")-1]);
		}else{
			Arrow.SetActive(false);
		}
		if (AttackButtonChek == 1) {
						AttackButton.SetActive (false);
				}

				if (goClimb == true) {
						// The climb speed depends on frame rate. At 60 frames per second the
						// parent rises about 1.5 units per second along its local up axis.
						this.transform.parent.Translate(0,0.025F,0);
				}


		if (ropeSlide == true) {
			this.transform.parent.LookAt(ropeSlidingTarget1.transform);
			// The tween is restarted every frame toward the shared end point at 13 units per
			// second, and LookAt re-aims the parent at this slide's own target each frame.
			iTween.MoveTo(this.transform.parent.gameObject,iTween.Hash("position",ropeSlidingTarget2.transform.position,"speed",13,"easetype",iTween.EaseType.linear));
				}
		
		if (ropeSlide2 == true) {
			this.transform.parent.LookAt(ropeSlidingTarget12.transform);
			iTween.MoveTo(this.transform.parent.gameObject,iTween.Hash("position",ropeSlidingTarget2.transform.position,"speed",13,"easetype",iTween.EaseType.linear));
		}

		if (ropeSlide3 == true) {
			Debug.Log("3th look");
			this.transform.parent.LookAt(ropeSlidingTarget13.transform);
			iTween.MoveTo(this.transform.parent.gameObject,iTween.Hash("position",ropeSlidingTarget2.transform.position,"speed",13,"easetype",iTween.EaseType.linear));
		}
	}

}
