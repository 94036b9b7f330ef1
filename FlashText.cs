/*
 * Shows a point value on this object's TextMesh each time GorrilaCollisionScript raises
 * GoatCollisionWithObjectType; the handler is attached in Start and detached in OnDestroy, so it
 * runs only while this object exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlashText : MonoBehaviour
{

	private int score = 0;

	private static Dictionary<string, int> dictionary;
	

	private void Start() {
		GorrilaCollisionScript.GoatCollisionWithObjectType += goatCollidedWithObjectType;
	}
	private void Update () 
	{
		
	}

	/// <summary>
	/// The event is static, so without this it would keep calling into a destroyed object.
	/// </summary>
	private void OnDestroy() {
		GorrilaCollisionScript.GoatCollisionWithObjectType -= goatCollidedWithObjectType;
	}

	public void goatCollidedWithObjectType(GameObject collisionObject) {
		
		// The parent's tag picks the value; a tag not listed leaves score as it was, so the text
		// repeats the last value, or 0 before any match.
		switch (collisionObject.transform.parent.tag) {
			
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
		case "cheetah":
			score = 25;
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
		TextMesh textMesh = gameObject.GetComponent<TextMesh>();
		// set score on textMesh.text
		textMesh.text = score.ToString();     
	}
}
