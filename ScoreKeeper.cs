/*
 * Holds a running score that UpdateScore adds the given points to, negative ones included.
 */
using UnityEngine;

[System.Serializable]
public class ScoreKeeper : MonoBehaviour {
	public int score = 0;
	
	
	public void UpdateScore (int points) {
		score += points;
	}
}
