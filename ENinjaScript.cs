/*
 * Drives one enemy in a melee fight with the player. Each frame Update checks that some NinjaLayer
 * collider lies within 5 units of the player and that this enemy stands within 2 units, then
 * crossfades a random attack chosen by enemy type, while animDelay allows one attack and one sound
 * per second. Contacts with colliders tagged "Ninja" drain the health bar, and at 0.01 the enemy
 * dies: weapons lose their colliders, the saved score rises by 15, and afterKillDelay later
 * restores time scale and camera. Untagging on death blocks further attacks and a second death.
 */
using UnityEngine;
using System.Collections;

public class ENinjaScript : MonoBehaviour {

	

		public GameObject PlayerNinja;

	public GameObject[] Enemyweapons;

	public GameObject[] Playerweapons;
	public GameObject playerHit, enemyHit, EnemyHealth,PlayerHealth,NinjaArea,Blood;

	public GameObject scoreObject;

	public TextMesh scoretext;

	/// <summary>
	/// Both flags mean "free to act"; an attack clears them and animDelay sets them back after one
	/// second.
	/// </summary>
	private bool animWait = true,soundWait =true;

	/// <summary>
	/// Only shown in the floating popup; the saved total at the kill adds its own literal 15.
	/// </summary>
	private int score = 15;
	
	public GameObject cameraRotation;
	public GameObject areaColl;

	private int enemyLayer;

	/// <summary>
	/// Static, so every enemy shares it and each enemy's Start clears it; afterKillDelay reads it
	/// before resetting the camera.
	/// </summary>
	public static bool keepCameraOffset = false;

	public enum EnemyType{
		Ninja,
		Warrior
	}

	public AudioSource audioScorceGmObj;	                              //Initialize the AudioSource Component  AudioSource (read input from Audio Source which will get attached over Enemy)
	public AudioClip[] ninClip;	

	public EnemyType enemytype;

	// Use this for initialization
	void Start () {

		// NameToLayer gives a layer index and the shift turns it into a one-bit mask; layer 8
		// gives 1 << 8 = 256, so OverlapSphere sees only that layer.
		enemyLayer = (1 << LayerMask.NameToLayer ("NinjaLayer"));
		keepCameraOffset =false;

	}

	/// <summary>
	/// Random.Range picks from these uniformly; "S_1H_360_Jump_swing" appears twice among the 16
	/// names, so it comes up 2 times in 16.
	/// </summary>
	private string [] AnimationNames = {"S_1H_5X_Combo",
		"S_1H_360_Jump_swing",
		"S_1H_sword_parry_low_front",
		"S_1H_sword_swing_high_straight_down",
		"S_1H_sword_swing_right",
		"S_1H_sword_thrust",
		"S_2W_L_parry_mid_front",
		"S_2W_L_swing_right",
		"S_2W_R_parry_front",
		"S_2W_R_swing_left",
		"S_2W_R_swing_right",
		"S_2W_scissors_bow",
		"S_2W_Smash Frenzy_on_place",
		"S_2W_windmill_bow_01",
		"S_arm_kick_right",
		"S_1H_360_Jump_swing"};

	private string [] AnimationNames2 = {"A_Attack_1",
	                     "A_Attack_2",
	                     "A_Attack_3"};

	
	/// <summary>
	/// Shared by all enemies; while true, Update starts no attacks.
	/// </summary>
	public static bool pausCheck = false;
	// Update is called once per frame
	void Update () {

	// The sphere is centred on the player, not on this enemy, so it only tells whether any
	// NinjaLayer collider is near the player.
	Collider[] attackRange = Physics.OverlapSphere(PlayerNinja.transform.position, 5f, enemyLayer);
if(attackRange.Length > 0)
{
	
	// Each pass repeats the same test on this enemy; once the first crossfade clears animWait the
	// later passes do nothing, so the hit count only matters for being above zero.
	for (int i = 0; i < attackRange.Length; i++)
                {
		float dist = Vector3.Distance(gameObject.transform.position, PlayerNinja.transform.position);
// A dead enemy is "Untagged", so it no longer attacks.
if(dist < 2f && PlayerNinja.tag != "Untagged" &&  gameObject.tag != "Untagged" && pausCheck != true){

						if(enemytype == EnemyType.Ninja){
					// The int overload excludes the upper bound, so the index runs from 0 to
					// Length - 1.
					int animNum =  Random.Range(0, AnimationNames.Length);
					if(animWait){
						print("its time to stop");
						
						gameObject.animation.CrossFade(AnimationNames[animNum]);
					
						animWait = false;
						StartCoroutine(animDelay());
					}
					}

					else if(enemytype == EnemyType.Warrior){
						int animNum =  Random.Range(0, AnimationNames2.Length);
						if(animWait){
							print("its time to stop");
							
							gameObject.animation.CrossFade(AnimationNames2[animNum]);
							
							animWait = false;
							StartCoroutine(animDelay());
						}

					}
				}
	}
}
	}

	/// <summary>
	/// Plays one random clip, then waits one second; WaitForSeconds follows Time.timeScale, so at a
	/// timeScale of 0.5 the pause lasts two real seconds.
	/// </summary>
	IEnumerator animDelay(){
					if(soundWait){
						int ninjaSoundNum =  Random.Range(0, ninClip.Length);
		audioScorceGmObj.PlayOneShot (ninClip [ninjaSoundNum]);
		soundWait = false;
						}
					yield return new WaitForSeconds(1.0f);
		
					animWait = true;
					soundWait = true;
	}

	void OnCollisionEnter(Collision other)
	{ 
				if(other.collider.tag == "Ninja"){

			print("enter with ninja collider");
			// Damage counts only while the bar is above 0.01, the player's animation is running
			// and NewObjeciveScript.collectWeapon is set.
			if(EnemyHealth.transform.localScale.x >= 0.01f && PlayerNinja.animation.isPlaying && NewObjeciveScript.collectWeapon == true) {

			print("enemy health is decresing");
			// Health is the bar's x scale, shrinking by deltaTime each frame of contact; at 60 fps
			// one frame removes about 0.017.
			EnemyHealth.transform.localScale= EnemyHealth.transform.localScale + new Vector3(-1 * Time.deltaTime,0,0 );
					 // Each damaging frame spawns its own blood effect, removed after 0.3 seconds.
					 GameObject effect = Instantiate(Blood, gameObject.transform.position, gameObject.transform.rotation) as GameObject;
				Destroy(effect, 0.3f);

			}
			

			// Runs right after the damage step on the same contact; the tag test lets this branch
			// run once, since it untags the enemy below.
			if(EnemyHealth.transform.localScale.x <= 0.01f  &&  gameObject.tag != "Untagged"){
				
				print("all Enemy weapon is false");
				// With the MeshColliders of both weapon sets turned off, those weapons stop
				// producing collisions.
				foreach(GameObject wep in Enemyweapons){
					wep.GetComponent<MeshCollider>().enabled = false;
				}
				foreach(GameObject wep in Playerweapons){
					wep.GetComponent<MeshCollider>().enabled = false;
				}
				

				if(enemytype == EnemyType.Ninja){
					gameObject.animation.Play("S_Die_fall_backward");
					PlayerNinja.animation.Play("S_Bowing");
				}else if(enemytype == EnemyType.Warrior){
					gameObject.animation.Play("A_Die");
					PlayerNinja.animation.Play("S_Bowing");
				}
			
				// Clearing the tag stops Update from attacking and keeps this branch from running
				// again.
				gameObject.tag = "Untagged";
				gameObject.GetComponent<BoxCollider>().enabled = false;
				NewObjeciveScript.totalNinjaCount = NewObjeciveScript.totalNinjaCount + 1;

				DisplayTextOnCollision();

				// GetInt returns 0 for a missing key, so the first kill stores 15; a stored 30
				// becomes 45 and is shown at once.
				PlayerPrefs.SetInt("scoreValue",PlayerPrefs.GetInt("scoreValue") + 15);
				scoretext.text = PlayerPrefs.GetInt("scoreValue").ToString();

				PlayerPrefs.Save();

				// Turns on the Gorrila component of the player's parent object.
				PlayerNinja.transform.parent.transform.gameObject.GetComponent<Gorrila>().enabled = true;
				gameObject.transform.GetChild(0).gameObject.SetActive(false);
				StartCoroutine(afterKillDelay());
			}
			
		}
	}

	void OnCollisionStay(Collision other)
	{
		// A lasting contact with the player keeps draining health every frame.
		if(other.collider.tag == "Ninja"){
			OnCollisionEnter(other);
		}
	}

	/// <summary>
	/// Restores normal time and, unless keepCameraOffset is set, resets the camera's rotation
	/// offset two seconds after the kill.
	/// </summary>
	IEnumerator afterKillDelay()
	{
		yield return new WaitForSeconds(2);
		
		
		Time.timeScale = 1;
		
		if(keepCameraOffset == false){
			Camera.main.GetComponent<SmoothFollowCSharp>().rotationOffset  = 0;
		}
	}


	/// <summary>
	/// Works on a clone of scoreObject so each kill gets its own popup; the move adds
	/// Random.Range(1f,9f)/10f, a sideways drift of 0.1 to 0.9 units, so popups from close kills do
	/// not stack exactly.
	/// </summary>
	private void DisplayTextOnCollision() 
	{
		// set gameobject position 
		GameObject scoreGameObj = (GameObject)Instantiate(scoreObject, scoreObject.transform.position, scoreObject.transform.rotation);   
		// enable gameobject
		scoreGameObj.renderer.enabled = true;
		// get gameobject component and type cast to TextMesh.
		TextMesh textMesh = scoreGameObj.GetComponent<TextMesh>();
		// set score on textMesh.text
		textMesh.text = score.ToString();     
		// iTween Scale to animation
		iTween.ScaleTo(scoreGameObj, iTween.Hash("x",0.4f, "y", 0.4f, "time",0.3f, "easetype", iTween.EaseType.easeOutBack));
		// iTween Move to animation
		iTween.MoveTo(scoreGameObj, iTween.Hash("x",scoreGameObj.transform.position.x + UnityEngine.Random.Range(1f,9f)/10f,"y",scoreGameObj.transform.position.y+1, "time",1f, "easetype", iTween.EaseType.easeOutBack));
		// iTween fade to animation
		iTween.FadeTo(scoreGameObj, iTween.Hash("alpha", 0,"time",1f));
		// destroy game object after two second
		Destroy(scoreGameObj, 2f);
	}



}
