/*
 * Holds static game state shared across scenes: flags for game over, pause, mission failure and
 * crashes, ad settings, level counters and coin and cash totals. Reset clears only the round flags
 * and coins, leaving levels, cash and ad settings untouched.
 */
using UnityEngine;
public static class GameConstants
{
	
	public static string remove_Ads_Preference_Tag = "showAds";
	public static string string_Tag_For_InApp_Remove_Ads_Preference = "com.ape.revenge.removeads";

	public static bool isGameOver;
	public static bool isGamePaused ;
	public static bool isMissionFailed;
	public static bool isCrashed;
	public static bool isShowingObjective;

	public static bool isFirstRun = true;
	public static bool isFirstTime = true;
	public static bool isAdsEnabled = true;
	public static int gamePlayCount=1;

	public static int totalCoins = 0;
	public static bool anim= false;
	

	public static GameMode CurrentGameMode = GameMode.CareerMode;

	
	public static int mm = 0;
	// current level No
	public static int levelNo = 1;
	public static int totalLevels = 10;
	public static int ss =20;
	

	public static int totalCash=0;

	public static bool purchasingWeapon = false;


	public static bool isRestoreButtonDisabled()
	{
		// GetInt returns 0 for a missing key, so this is true only after both "removeads" and
		// "unlocked" have been stored as 1.
		return (PlayerPrefs.GetInt("removeads") == 1)&&(PlayerPrefs.GetInt("unlocked") == 1);
	}




	/// <summary>
	/// Saves at once so the ad choice survives a restart; it sets "removeads" only, so
	/// isRestoreButtonDisabled also needs "unlocked".
	/// </summary>
	public static void DisableAds() {
		PlayerPrefs.SetInt("removeads", 1);
		PlayerPrefs.Save ();
		isAdsEnabled = false;
	}



	
	public static void Reset()
	{
		isGameOver = false;
		isCrashed = false;
		isGamePaused = false;
		isMissionFailed = false;
		totalCoins = 0;
	}
}

