/*
 * Converts values from a 960 by 640 design layout to the current screen. Sizes scale by screen
 * width or height. X scales and positions are multiplied by the screen aspect ratio over the
 * design ratio of 1.5. Also checks the Escape key and network reachability.
 */
using UnityEngine;

public class Utils
{
	public Utils ()
	{

	}

	public static float getX (float valX)
	{
		// The times 100 and divide by 100 cancel, so 480 on a 1920 wide screen gives 50, then 960.
		float factor = (valX / 960f) * 100;
		return factor / 100 * UnityEngine.Screen.width;
	}

	public static float getY (float valY)
	{
		float factor = (valY / 640f) * 100;
		return factor / 100 * UnityEngine.Screen.height;
	}

	public bool isBackKeyPressed ()
	{
		return Input.GetKeyDown (KeyCode.Escape);
	}

	public static float percX (float valX)
	{
		float factor = (valX / 960f) * 100;
		return factor / 100 * UnityEngine.Screen.width;
	}

	public static float percY (float valY)
	{
		float factor = (valY / 640f) * 100;
		return factor / 100 * UnityEngine.Screen.height;
	}

	public static Vector3 getVector3 (Vector3 vect)
	{
		// On a 960 by 640 screen the factor is 1; on 1920 by 1080 it is 2/3 times 1.78, about
		// 1.19.
		vect.x = vect.x * 640 / 960f * (UnityEngine.Screen.width) / UnityEngine.Screen.height;
		return vect;
	}

	/*
	 * This method make gameObject(bg) compared to design with given value
	 */

	public static void makeMultiresObject (Transform obj)
	{

		float old_x = obj.localScale.x;
		float old_y = obj.localScale.y;

		float new_x = old_x * 640 / 960 * (UnityEngine.Screen.width) / UnityEngine.Screen.height;
		float new_y = old_y * 960 / 640 * (UnityEngine.Screen.width) / UnityEngine.Screen.height;

		obj.localScale = new Vector3 (new_x,
			obj.localScale.y, 
			obj.localScale.z);



		float position_x = obj.localPosition.x * 640 / 960 * (UnityEngine.Screen.width) / UnityEngine.Screen.height;

		obj.localPosition = new Vector3 (position_x,
			obj.localPosition.y, 
			obj.localPosition.z);
	}

	public static float getMultiObjectX (Transform obj)
	{
		float x = obj.localScale.x;
		return x * 640 / 960 * (UnityEngine.Screen.width) / UnityEngine.Screen.height;
	}

	public static float getMultiObjectY (Transform obj)
	{
		float y = obj.localScale.y;
		// Unlike the x version, this multiplies by 1.5 and by height over width, the inverse of
		// the aspect factor.
		return y * 960 / 640 * (UnityEngine.Screen.height) / UnityEngine.Screen.width;
	}

	public static float getMultiObjPosX (float x)
	{
		return x * 640 / 960 * (UnityEngine.Screen.width) / UnityEngine.Screen.height;

	}

	public static bool isInternetConnected ()
	{
		return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork;
	}



}
