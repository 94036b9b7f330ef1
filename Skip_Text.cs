/*
 * Clicking the object shows the loading object, then loads the GamePlay scene.
 */
using UnityEngine;


public class Skip_Text : MonoBehaviour
{
	public GameObject loading;

	void OnMouseDown()
	{
		loading.SetActive (true);
		Application.LoadLevel ("GamePlay"); 
	}
}
