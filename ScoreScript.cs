using UnityEngine;
using System.Collections.Generic;

public class ScoreScript : MonoBehaviour
{
	//========Private Declaration 
	private static Dictionary<string, int> bo;

	//==In_Editor_Variable_Declaration
	public int score;

	/// <summary>
	/// Resets the saved score to 0 on start, so each scene load begins a fresh total.
	/// </summary>
	void Start ()
	{
		GorrilaCollisionScript.GoatCollisionWithObjectType += 	goatCollidedWithObjectType;
		PlayerPrefs.SetInt ("scoreValue", 0);
		PlayerPrefs.Save ();
	}

	void Update ()
	{
		
	}

	/// <summary>
	/// Scores by the tag of the hit object's parent, so the collider must have a parent. An
	/// unlisted tag adds nothing but still rewrites the text. The saved score grows by the same
	/// points, so what other scripts add to it stays.
	/// </summary>
	public void goatCollidedWithObjectType (GameObject collisionObject)
	{
		int scoreBefore = score;
		string objectTag = collisionObject.transform.parent.tag;
		switch (objectTag) {

		case "zebra":
			{
				score += 10;
				break;
			}

		case "lion":
			{
				score += 20;
				break;
			}

		case "elephent":
			{
				score += 25;
				break;
			}

		case "uncatagory":
			{
				score += 30;
				break;
			}

		case "hipo":
			{
				score += 35;
				break;
			}

		case "deer":
			{
				score += 10;
				break;
			}

		case "cheetah":
			{
				score += 25;
				break;
			}

		case "wolf":
			{
				score += 15;
				break;
			}

		case "Ninja_Parent":
			{
				score += 50;
				break;
			}

		case "hunter_parent":
			{
				score += 15;
				break;
			}

		case "gorila":
			{
				score += 15;
				break;
			}


		case "fox":
			{
				score += 15;
				break;
			}



		}
		gameObject.GetComponent<TextMesh> ().text = score.ToString ();

		PlayerPrefs.SetInt ("scoreValue", PlayerPrefs.GetInt ("scoreValue") + score - scoreBefore);
		PlayerPrefs.Save ();
	}

	void OnDisable ()
	{
		GorrilaCollisionScript.GoatCollisionWithObjectType -= goatCollidedWithObjectType;
	}
}
