/*
 * Plays a short scene with the Tiger. After 5 seconds it queues a jump attack then a hiss, and
 * after 6 a panther sound plays. GamePlay loads as soon as the Tiger plays no animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



public class ViewScene : MonoBehaviour
{
	public GameObject Tiger;
	public AudioClip pantherSound;

	void Start ()
	{
		StartCoroutine (TigerAttackDelay ());
		StartCoroutine (PantherSoundDelay ());
	}

	void Update ()
	{
		if (!Tiger.animation.isPlaying) {
			Application.LoadLevel ("GamePlay");
		}
	}

	IEnumerator TigerAttackDelay ()
	{
		
		yield return new WaitForSeconds (5);
		Tiger.animation.PlayQueued ("Jump_Attack2", QueueMode.PlayNow);
		Tiger.animation.PlayQueued ("Hiss2", QueueMode.CompleteOthers);
	}

	IEnumerator PantherSoundDelay ()
		{
		yield return new WaitForSeconds (6);
		Camera.main.audio.PlayOneShot (pantherSound);
	}
	
}
