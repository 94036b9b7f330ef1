/*
 * Shows the splash for 1.5 seconds while logging the view, then loads build scene 1.
 */
using UnityEngine;



public class SplashScreenScript : MonoBehaviour
{
	void Start ()
	{
		Invoke ("replaceScene", 1.5f);
		GoogleAnalytics.instance.SendlogForView (GameAnalytics_Views.GameSplashScreen);
	}

	void replaceScene ()
	{
		Application.LoadLevel (1);
	}
}
