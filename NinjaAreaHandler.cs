/*
 * Switches the HUD between a duel layout and a roaming layout as an object tagged "Ninja" enters,
 * stays in and leaves this trigger. Entry, while EnemyNinja's tag is not "Untagged", shows both
 * health bars and the attack button, hides jump, makes the player's weapon colliders solid and
 * enabled, and turns the follow camera at most once per visit. Staying keeps the enemy facing the
 * player, and exit undoes all of it. The attack button, hooked up in Start, plays a random clip
 * from PlayerAnims.
 */
using UnityEngine;

public class NinjaAreaHandler : MonoBehaviour {
	
	public GameObject PlayerNinja;
	public GameObject EnemyNinja;
	public GameObject[] Playerweapons;
    public GameObject EnemyHealth;
    public GameObject PlayerHealth;
    public GameObject EnemyHealthbg;
    public GameObject PlayerHealthbg;
    public GameObject SmoothFollowToLOOkAt;
    public GameObject AttackButton;
	public GameObject jumpButton;
    /// <summary>
    /// Static, so every instance shares it: entry clears it after the first camera turn, and only
    /// exit sets it back.
    /// </summary>
    public static bool turnCameraOnEntry = true;
	bool animWait = true;
	/// <summary>
	/// Sixteen entries with "S_1H_360_Jump_swing" listed twice, so that clip is picked with chance
	/// 2/16 and every other clip with 1/16.
	/// </summary>
	string[] PlayerAnims   = new string[] {"S_1H_5X_Combo","S_1H_360_Jump_swing", "S_1H_sword_parry_low_front", "S_1H_sword_swing_high_straight_down",
		                          "S_1H_sword_swing_right","S_1H_sword_thrust","S_2W_L_parry_mid_front","S_2W_L_swing_right","S_2W_R_parry_front",
		                          "S_2W_R_swing_left","S_2W_R_swing_right","S_2W_scissors_bow","S_2W_Smash Frenzy_on_place",
		                          "S_2W_windmill_bow_01","S_arm_kick_right","S_1H_360_Jump_swing"};
	
	void Start()
	{
        AttackButton.GetComponent<DialogButton>().TouchDown_Click_Event += HandleTouchDown_Click_Event;
	}

    void HandleTouchDown_Click_Event(GameObject obj)
    {
		// The int overload of Random.Range excludes the upper bound, giving an index from 0 to 15.
		int randomAnimeSelectionNum = Random.Range(0, PlayerAnims.Length);
		PlayerNinja.animation.Play(PlayerAnims[randomAnimeSelectionNum]);
    }
		
	void Update () {
	}
	
	void OnTriggerEnter(Collider OtherTrigger)
	{
        if (OtherTrigger.gameObject.collider.tag == "Ninja" && EnemyNinja.tag != "Untagged")
        {
			EnemyHealth.SetActive(true);
            PlayerHealth.SetActive(true);
            EnemyHealthbg.SetActive(true);
            PlayerHealthbg.SetActive(true);
			AttackButton.SetActive(true);
			jumpButton.SetActive(false);
			foreach(GameObject weapon in Playerweapons)
			{
			weapon.GetComponent<MeshCollider>().isTrigger = false;
			weapon.GetComponent<MeshCollider>().enabled = true;
			}
			Debug.Log("turn camera on entry: "+turnCameraOnEntry);
            if(turnCameraOnEntry){
			Debug.Log("keep camera offset: "+ENinjaScript.keepCameraOffset);
            if(!ENinjaScript.keepCameraOffset){	
            // -90 turns the follow camera side-on for the duel; it is skipped while
            // ENinjaScript.keepCameraOffset is set, and exit restores 0 under the same condition.
            Camera.main.GetComponent<SmoothFollowCSharp>().rotationOffset = -90f;
			}
            turnCameraOnEntry = false;
			}
        }
	}
	
	void OnTriggerStay(Collider OtherTrigger)
	{
		if(OtherTrigger.gameObject.collider.tag == "Ninja")
		{
		// Once EnemyNinja is "Untagged", the duel HUD is hidden again even though the Ninja has
		// not left.
		if(EnemyNinja.tag != "Untagged")
		{
			EnemyNinja.transform.LookAt(PlayerNinja.transform);
		}
        else
        {
			EnemyHealth.SetActive(false);
			PlayerHealth.SetActive(false);
            EnemyHealthbg.SetActive(false);
            PlayerHealthbg.SetActive(false);
			AttackButton.SetActive(false);
			jumpButton.SetActive(true);
        }
		}
		// Runs for any collider that stays inside, not only the Ninja, and leaves the colliders'
		// enabled state untouched.
		foreach(GameObject weapon in Playerweapons)
		{
		weapon.GetComponent<MeshCollider>().isTrigger = false;
		}
	}
	
	void OnTriggerExit(Collider OtherTrigger)
	{
		if(OtherTrigger.gameObject.collider.tag == "Ninja")
		{
        	if(!ENinjaScript.keepCameraOffset){
			Camera.main.GetComponent<SmoothFollowCSharp>().rotationOffset = 0f;
			}
			turnCameraOnEntry = true;
			EnemyHealth.SetActive(false);
			PlayerHealth.SetActive(false);
        	EnemyHealthbg.SetActive(false);
        	PlayerHealthbg.SetActive(false);
			AttackButton.SetActive(false);
			jumpButton.SetActive(true);
			foreach(GameObject weapon in Playerweapons)
			{
			weapon.GetComponent<MeshCollider>().isTrigger = true;
			weapon.GetComponent<MeshCollider>().enabled = false;
			}
		}
	}
}
