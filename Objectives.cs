/*
 * Tracks the kill objectives of the current level with one pair of counters per target type. Each
 * pair holds a remaining count, which starts at -1 when the type is not part of the level, and a
 * total that is copied once the level is set up. Start reads the "Level" preference, fills the
 * counters, places the matching icons and subscribes to GorrilaCollisionScript's collision event.
 * Each report from that event decrements the counter picked by the hit object's parent tag. Update
 * polls for completion every frame; once every counter is 0 or -1 it saves the score and loads the
 * "Game Over" scene.
 */
using UnityEngine;

public class Objectives : MonoBehaviour {

	/// <summary>
	/// -1 marks a type the level does not use, and 0 marks a finished one. Both count as done in
	/// checkLevelForComplete, and only values of 0 and above get an icon.
	/// </summary>
	int elephantCount = -1;
	int totallionCount;
	int zebraCount = -1;
	int totalzebraCount;
	int lionCount = -1;
	int totalelephantCount;
	int deerCount = -1;
	int totaldeerCount;
	int hipoCount = -1;
	int totalhipoCount;
	int wolfCount = -1;
	int totalwolfCount;
	int beerCount = -1;
	int totalbeerCount;
	int pantherCount = -1;
	int totalPantherCount;
	int cheetahCount = -1;
	int totalCheetahCount;
	int gorrilaCount = -1;
	int totalgorrilaCount;
	int HunterCount = -1;
	int totalHunterCount;
	int FoxCount = -1;
	int totalFoxCount;
	int SoldierCount = -1;
	int TotalSoldierCount;

	public GameObject objectivesDialouge;
	public GameObject pantherObjective;
	public GameObject zebraObjective;
	public GameObject lionObjective;

	public GameObject elephantObjective;
	public GameObject cheetaObjective;
	public GameObject deerObjective;
	public GameObject hipoObjective;
	public GameObject wolfObjective;
	public GameObject beerObjective;
	public GameObject GorilaObjective;
	public GameObject HunterObjective;
	public GameObject FoxObjective;
	public GameObject SoldierObjective;

	public GameObject playButton;
	public GameObject helpButton;
	public GameObject gameTimer;
	GamePlay gamePlayScript;

	/// <summary>
	/// Icon slots are filled in order: a level's first objective type goes to place1, the next to
	/// place2, and so on up to place7 in levels 14 and 15.
	/// </summary>
	public GameObject place1;
	public GameObject place2;
	public GameObject place3;
	public GameObject place4;
	public GameObject place5;
	public GameObject place6;
	public GameObject place7;
	public GameObject place8;

	/// <summary>
	/// Stays true until the help button is pressed, and chooses between the "x" label and the
	/// done/total label.
	/// </summary>
	bool firstDisplay =  true;
	/// <summary>
	/// Public and static. It is set to 1 when play starts and back to 0 whenever the objectives
	/// dialog is shown.
	/// </summary>
	public static int objective_chek;

	public GameObject pause_Dialog;
	public GameObject BAr_Life;
	public GameObject BAr_Life1;
	public GameObject LifeImage;

	// Use this for initialization

	void Start () {

		objective_chek = 0;
		gamePlayScript = this.gameObject.GetComponent<GamePlay>();
		// The joystick stays off until the play button closes the objectives dialog.
		gamePlayScript.joyStick.GetComponent<JoyStick> ().joystickEnabled = false;
		// The event is static, so OnDisable removes this handler again.
		GorrilaCollisionScript.GoatCollisionWithObjectType += goatCollidedWithObjectType;
		playButton.GetComponent<DialogButton> ().TouchDown_Click_Event += playGameButtonAction;
		helpButton.GetComponent<DialogButton> ().TouchDown_Click_Event += helpGameButtonAction;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install takes the level-0
		// branch below.
		int currentLevel = PlayerPrefs.GetInt("Level");
		Debug.Log ("levelNUmber"+currentLevel);
		// Levels above 0 show the objectives dialog first, filled with that level's counts.
		if (currentLevel > 0) {

			initilizeValuesPerLevel ();
			setObjectiveIconsOnDialouge ();
		
		} else {

			// Level 0 skips the dialog and starts play at once; the argument is unused, hence
			// null. Every counter stays -1 here.
			playGameButtonAction (null);
			helpButton.SetActive(false);
		}
	
	}

	// Update is called once per frame
	void Update () {
	
		// Checked every frame. At level 0 every counter stays -1, so this is true on every frame
		// and rewrites the prefs each time without loading a scene.
		if (checkLevelForComplete()) {

			// The score is stored before the scene change, so it is already saved when "Game Over"
			// loads.
			PlayerPrefs.SetInt("Earning",gamePlayScript.scoreObject.GetComponent<ScoreScript>().score);
			int currentLevel = PlayerPrefs.GetInt("Level");
			if(currentLevel > 0){
				Application.LoadLevel("Game Over");
			}
		}

	
	}

	/// <summary>
	/// Handler for GorrilaCollisionScript.GoatCollisionWithObjectType. The counter is chosen by the
	/// parent's tag, but only the collided object's own tag is set to "Untagged". A hunter hit
	/// counts only while SoldierScript.soldierHitCounts equals 1, and that counter is reset to 0
	/// afterwards. Any other hunter report is ignored and its tag is left unchanged.
	/// </summary>
	public void goatCollidedWithObjectType(GameObject collisionObject){

		string tag = collisionObject.transform.parent.tag;
		if(tag != "hunter_parent")
		{
			decreaseCountAccordingtoTag(tag);
			// Tags with no matching case in decreaseCountAccordingtoTag change no counter, but
			// they are still untagged here.
			collisionObject.transform.tag = "Untagged";
		}
		else if (tag.Equals("hunter_parent") && SoldierScript.soldierHitCounts == 1)
		{
			decreaseCountAccordingtoTag(tag);
			collisionObject.transform.tag = "Untagged";
			SoldierScript.soldierHitCounts = 0;
		}




	}

	/// <summary>
	/// Levels 1 to 15 each set a few counters and move the matching icons onto the slots from
	/// place1 onward. Any other level number matches no case, so every counter stays -1 and the
	/// first Update treats the level as complete.
	/// </summary>
	void initilizeValuesPerLevel(){


		int currentLevel = PlayerPrefs.GetInt("Level");
		switch (currentLevel) {
				case 1:
						Debug.Log ("its a hunter count"+HunterCount);
						// Level 1 has a single objective type, three hunters, with its icon in
						// place1.
						HunterCount =3;
						HunterObjective.transform.position = place1.transform.position;
						break;

				case 2:

						gorrilaCount = 1;
						zebraCount = 1;
						GorilaObjective.transform.position = place1.transform.position;
						zebraObjective.transform.position = place2.transform.position;

						break;
				case 3:
						beerCount = 1;
						wolfCount = 1;

						beerObjective.transform.position = place1.transform.position;
						wolfObjective.transform.position = place2.transform.position;

						break;
				case 4:
						deerCount = 1;
						FoxCount = 1;
						deerObjective.transform.position = place1.transform.position;
						FoxObjective.transform.position = place2.transform.position;
						break;
				case 5:
						hipoCount = 1;
						deerCount = 1;
						zebraCount = 1;
						hipoObjective.transform.position = place1.transform.position;
						deerObjective.transform.position = place2.transform.position;
						zebraObjective.transform.position = place3.transform.position;

						break;
				case 6:

						// Example: level 6 gives wolfCount = 2, so the dialog first shows "x2"
						// and, after one wolf, "1/2".
						zebraCount = 1;
						wolfCount = 2;
						beerCount = 1;
						lionCount = 1;

						zebraObjective.transform.position = place1.transform.position;
						wolfObjective.transform.position = place2.transform.position;
						beerObjective.transform.position = place3.transform.position;
						lionObjective.transform.position = place4.transform.position;
						break;
				case 7:
						deerCount = 2;
						elephantCount = 1;
						gorrilaCount = 1;

						deerObjective.transform.position = place1.transform.position;
						elephantObjective.transform.position = place2.transform.position;
						GorilaObjective.transform.position = place3.transform.position;
						break;
				case 8:
						beerCount = 2;
						lionCount = 2;
						hipoCount = 1;
						wolfCount = 1;

						beerObjective.transform.position = place1.transform.position;
						lionObjective.transform.position = place2.transform.position;
						hipoObjective.transform.position = place3.transform.position;
						wolfObjective.transform.position = place4.transform.position;
						break;
				case 9:
						lionCount = 2;
						wolfCount = 2;
						cheetahCount = 2;
						pantherCount = 1;
						FoxCount = 1;
				
						lionObjective.transform.position = place1.transform.position;
						wolfObjective.transform.position = place2.transform.position;
						cheetaObjective.transform.position = place3.transform.position;
						pantherObjective.transform.position = place4.transform.position;
						FoxObjective.transform.position = place5.transform.position;
						break;

				case 10:
						pantherCount = 2;
						cheetahCount = 1;
						deerCount = 2;
						hipoCount = 1;
						FoxCount = 1;
						pantherObjective.transform.position = place1.transform.position;
						cheetaObjective.transform.position = place2.transform.position;
						deerObjective.transform.position = place3.transform.position;
						hipoObjective.transform.position = place4.transform.position;
						FoxObjective.transform.position = place5.transform.position;
						break;
				case 11:
						lionCount = 1;
						deerCount = 2;
						wolfCount = 2;
						zebraCount = 2;
						cheetahCount = 1;
						lionObjective.transform.position = place1.transform.position;
						deerObjective.transform.position = place2.transform.position;
						wolfObjective.transform.position = place3.transform.position;
						zebraObjective.transform.position = place4.transform.position;
						cheetaObjective.transform.position = place5.transform.position;
						break;

				case 12:

						zebraCount = 3;
						gorrilaCount = 2;
						beerCount = 2;
						pantherCount = 1;
						wolfCount =1;
						HunterCount =1;

						zebraObjective.transform.position = place1.transform.position;
						GorilaObjective.transform.position = place2.transform.position;
						beerObjective.transform.position = place3.transform.position;
						pantherObjective.transform.position = place4.transform.position;
						wolfObjective.transform.position = place5.transform.position;
						HunterObjective.transform.position = place6.transform.position;
						break;

				case 13:
					
						lionCount = 1;
						deerCount = 2;
						elephantCount =1;
						wolfCount = 1;
						hipoCount =1;
						FoxCount = 1;

						lionObjective.transform.position = place1.transform.position;
						deerObjective.transform.position = place2.transform.position;
						elephantObjective.transform.position = place3.transform.position;
						wolfObjective.transform.position = place4.transform.position;
						hipoObjective.transform.position = place5.transform.position;
						FoxObjective.transform.position = place6.transform.position;
						break;

				case 14:

						cheetahCount =1;
						lionCount = 2;
						deerCount = 1;
						beerCount = 2;
						zebraCount =2;
						hipoCount = 1;
						HunterCount =1;

						cheetaObjective.transform.position = place1.transform.position;
						lionObjective.transform.position = place2.transform.position;
						deerObjective.transform.position = place3.transform.position;
						beerObjective.transform.position = place4.transform.position;
						zebraObjective.transform.position = place5.transform.position;
						hipoObjective.transform.position = place6.transform.position;
						HunterObjective.transform.position = place7.transform.position;
						break;
				case 15:
						gorrilaCount = 2;
						elephantCount =2;
						deerCount = 1;
						beerCount = 2;
						zebraCount =2;
						hipoCount = 1;
						HunterCount =1;

						GorilaObjective.transform.position = place1.transform.position;
						elephantObjective.transform.position = place2.transform.position;
						deerObjective.transform.position = place3.transform.position;
						beerObjective.transform.position = place4.transform.position;
						zebraObjective.transform.position = place5.transform.position;
						hipoObjective.transform.position = place6.transform.position;
						HunterObjective.transform.position = place7.transform.position;
						break;




			}

		// For complete values
		totalzebraCount = zebraCount;
		// The totals keep the starting counts for the done/total labels; types left at -1 copy -1.
		totallionCount = lionCount;
		totalelephantCount = elephantCount;
		totalPantherCount = pantherCount;
		totalCheetahCount = cheetahCount;
		totaldeerCount = deerCount;
		totalhipoCount = hipoCount;
		totalwolfCount = wolfCount ;
		totalbeerCount = beerCount ;
		totalgorrilaCount = gorrilaCount;
		totalHunterCount = HunterCount;
		totalFoxCount = FoxCount ;
		TotalSoldierCount = SoldierCount;

	}


	/// <summary>
	/// Decrements the counter named by the tag, but only while it is above 0. A finished counter
	/// therefore stays at 0, and an unused one stays at -1, however many extra hits arrive.
	/// Example: level 8 sets lionCount = 2, and three "lion" hits give 1, 0, 0.
	/// </summary>
	void decreaseCountAccordingtoTag(string tag){

		switch (tag) {

		case "zebra":

			if(zebraCount >0){
				
				zebraCount--;
			}
			break;

		case "lion":

			if(lionCount >0){
				
				lionCount--;
			}
			break;

		// Elephant hits arrive under the tag string "elephent".
		case "elephent":
			
			if(elephantCount >0){
				
				elephantCount--;
			}
			break;

		case "panther":
			
			if(pantherCount >0){
				
				pantherCount--;
			}
			break;

		case "cheetah":
			
			if(cheetahCount >0){
				
				cheetahCount--;
			}
			break;

		case "hipo":
			
			if(hipoCount >0){
				
				hipoCount--;
			}
			break;

		case "deer":
			
			if(deerCount >0){
				
				deerCount--;
			}
			break;

		case "beer":
			
			if(beerCount >0){
				
				beerCount--;
			}
			break;
		case "wolf":
			
			if(wolfCount >0){
				
				wolfCount--;
			}
			break;
		case "gorila":
			
			if(gorrilaCount >0){
				
				gorrilaCount--;
			}
			break;
		case "hunter_parent":
			
			// The caller only reaches this case when soldierHitCounts is 1, and it resets the
			// value to 0 again after the call.
			if(HunterCount >0 && SoldierScript.soldierHitCounts == 1){
				
				HunterCount--;
				SoldierScript.soldierHitCounts = 0;
			}
			break;
		case "fox":
			
			if(FoxCount >0){
				
				FoxCount--;
			}
			break;



		}



	}

	/// <summary>
	/// The nested checks amount to one test: every counter is 0 or -1. When that holds, it records
	/// "GameOver" = "LevelComplete" in PlayerPrefs and saves before returning true, so each true
	/// result writes the preference again.
	/// </summary>
	bool checkLevelForComplete(){
	
	
		if (zebraCount == 0 || zebraCount == -1) {
		
					if (lionCount == 0 || lionCount == -1) {

								if (elephantCount == 0 || elephantCount == -1) {
				
										if (pantherCount == 0 || pantherCount == -1) {
					
												if (cheetahCount == 0 || cheetahCount == -1) {
						
														if (deerCount == 0 || deerCount == -1) {
														
																if (hipoCount == 0 || hipoCount == -1) {
							
																		if (wolfCount == 0 || wolfCount == -1) {
							
																				if (beerCount == 0 || beerCount == -1) {

																						if (HunterCount == 0 || HunterCount == -1) {
																								
																								if (FoxCount == 0 || FoxCount == -1) {
																									
																									if (gorrilaCount == 0 || gorrilaCount == -1) {

																										if (SoldierCount == 0 || SoldierCount == -1) {
											
																												PlayerPrefs.SetString("GameOver","LevelComplete");
																												PlayerPrefs.Save();
																												return true;

																										}
								
																									}
																			
																								}
																						
																				 		 }
							
																		     	}

																	}
				
															}
					
														}
				
													}
				
												}
		
										}
	
									}

						}
	

		return false;
	
	}

	/// <summary>
	/// Shows an icon for each counter at 0 or above. Before the help button is first used, the
	/// label is the remaining count with an "x" prefix. Afterwards it is done/total, where done is
	/// the total minus the remaining count. Example: level 9 sets cheetahCount = 2, so the first
	/// label is "x2", and after one cheetah the help dialog shows "1/2".
	/// </summary>
	void setObjectiveIconsOnDialouge(){
		
			// Hunter  = soldier
		if (zebraCount >= 0) {
		
			zebraObjective.SetActive(true);
			if(firstDisplay)
			zebraObjective.GetComponentInChildren<TextMesh>().text = "x"+zebraCount.ToString();
			else
			zebraObjective.GetComponentInChildren<TextMesh>().text = (totalzebraCount - zebraCount).ToString()+"/"+totalzebraCount.ToString();
		}
		if (lionCount >= 0) {
		
			lionObjective.SetActive(true);
			if(firstDisplay)
			lionObjective.GetComponentInChildren<TextMesh>().text = "x"+lionCount.ToString();
			else
			lionObjective.GetComponentInChildren<TextMesh>().text = (totallionCount - lionCount).ToString()+"/"+totallionCount.ToString();
		}
		if (cheetahCount >= 0) {
		
			cheetaObjective.SetActive(true);
			if(firstDisplay)
			cheetaObjective.GetComponentInChildren<TextMesh>().text = "x"+cheetahCount.ToString();
			else
			cheetaObjective.GetComponentInChildren<TextMesh>().text = (totalCheetahCount - cheetahCount).ToString()+"/"+totalCheetahCount.ToString();
		}

		if (pantherCount >= 0) {
			
			pantherObjective.SetActive(true);
			if(firstDisplay)
			pantherObjective.GetComponentInChildren<TextMesh>().text = "x"+pantherCount.ToString();
			else
			pantherObjective.GetComponentInChildren<TextMesh>().text = (totalPantherCount - pantherCount).ToString()+"/"+totalPantherCount.ToString();
		}

		if (elephantCount >= 0) {
		
			elephantObjective.SetActive(true);
			if(firstDisplay)
			elephantObjective.GetComponentInChildren<TextMesh>().text = "x"+elephantCount.ToString();
			else
			elephantObjective.GetComponentInChildren<TextMesh>().text = (totalelephantCount - elephantCount).ToString()+"/"+totalelephantCount.ToString();
		}

		if (deerCount >= 0) {
	
			deerObjective.SetActive(true);
			if(firstDisplay)
			deerObjective.GetComponentInChildren<TextMesh>().text = "x"+deerCount.ToString();
			else
			deerObjective.GetComponentInChildren<TextMesh>().text = (totaldeerCount - deerCount).ToString()+"/"+totaldeerCount.ToString();
		}
		if (hipoCount >= 0) {
		
			hipoObjective.SetActive(true);
			if(firstDisplay)
			hipoObjective.GetComponentInChildren<TextMesh>().text = "x"+hipoCount.ToString();
			else
			hipoObjective.GetComponentInChildren<TextMesh>().text = (totalhipoCount - hipoCount).ToString()+"/"+totalhipoCount.ToString();
		}
		if (wolfCount >= 0) {
		
			wolfObjective.SetActive(true);
			if(firstDisplay)
			wolfObjective.GetComponentInChildren<TextMesh>().text = "x"+wolfCount.ToString();
			else
			wolfObjective.GetComponentInChildren<TextMesh>().text = (totalwolfCount - wolfCount).ToString()+"/"+totalwolfCount.ToString();
		}
		if (beerCount >= 0) {
		
			beerObjective.SetActive(true);
			if(firstDisplay)
			beerObjective.GetComponentInChildren<TextMesh>().text = "x"+beerCount.ToString();
			else
			beerObjective.GetComponentInChildren<TextMesh>().text = (totalbeerCount - beerCount).ToString()+"/"+totalbeerCount.ToString();
		}
		if (gorrilaCount >= 0) {
		
			GorilaObjective.SetActive(true);
			if(firstDisplay)
			GorilaObjective.GetComponentInChildren<TextMesh>().text = "x"+gorrilaCount.ToString();
			else
			GorilaObjective.GetComponentInChildren<TextMesh>().text = (totalgorrilaCount - gorrilaCount).ToString()+"/"+totalgorrilaCount.ToString();
		}

		if (HunterCount >= 0) {
		
			HunterObjective.SetActive(true);
			if(firstDisplay)
			HunterObjective.GetComponentInChildren<TextMesh>().text = "x"+HunterCount.ToString();
			else
			{
				HunterObjective.GetComponentInChildren<TextMesh>().text = (totalHunterCount - HunterCount).ToString()+"/"+totalHunterCount.ToString();
				// Only a redraw from the help button reaches this reset; the first display leaves
				// soldierHitCounts as it is.
				SoldierScript.soldierHitCounts = 0;
			}
		}

		if (FoxCount >= 0) {
		
			FoxObjective.SetActive(true);
			if(firstDisplay)
			FoxObjective.GetComponentInChildren<TextMesh>().text = "x"+FoxCount.ToString();
			else
			FoxObjective.GetComponentInChildren<TextMesh>().text = (totalFoxCount - FoxCount).ToString()+"/"+totalFoxCount.ToString();
		}
		if (SoldierCount >= 0) {
		
			SoldierObjective.SetActive(true);
			if(firstDisplay)
			SoldierObjective.GetComponentInChildren<TextMesh>().text = "x"+SoldierCount.ToString();
			else
			SoldierObjective.GetComponentInChildren<TextMesh>().text = (TotalSoldierCount - SoldierCount).ToString()+"/"+TotalSoldierCount.ToString();
		}

	


	
	}

	/// <summary>
	/// Closes the objectives dialog, starts the timer and enables the joystick. The same method
	/// serves both the play button and the direct start at level 0.
	/// </summary>
	void playGameButtonAction(GameObject obj){
		
		helpButton.SetActive (true);
		objective_chek = 1;
		gameTimer.SetActive (true);
		objectivesDialouge.SetActive (false);
		gamePlayScript.joyStick.GetComponent<JoyStick> ().joystickEnabled = true;
		
	}
	/// <summary>
	/// Does nothing while the pause dialog is active in the hierarchy. Otherwise it clears
	/// firstDisplay before redrawing, so the icons switch to done/total labels from now on. It also
	/// disables the joystick until play is pressed again.
	/// </summary>
	void helpGameButtonAction(GameObject obj){


		if (!pause_Dialog.activeInHierarchy) {

			objective_chek = 0;
			firstDisplay = false;
			objectivesDialouge.SetActive (true);
			gamePlayScript.joyStick.GetComponent<JoyStick> ().joystickEnabled = false;
			setObjectiveIconsOnDialouge ();
		}

	}

	/// <summary>
	/// A static event keeps a reference to this instance's handler, so without this the handler
	/// would still be called after the component is disabled or destroyed.
	/// </summary>
	void OnDisable(){
	
		GorrilaCollisionScript.GoatCollisionWithObjectType -= goatCollidedWithObjectType;
	}


}
