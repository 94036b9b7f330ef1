using UnityEngine; 

public class PlayerPositionController : MonoBehaviour {
	// contain child transform 
	Transform[] playerPositions;
	// whihc is our player will set position at appropirate positions according levels
	public GameObject player;
	
	void Start () {
		// allocate memmory equal to number of children
		playerPositions = new Transform[transform.childCount];
		// filling an array with chilren
		for(int i=0; i<transform.childCount; i++) {
			playerPositions[i] = transform.GetChild(i);
		}
		// retrive player 
		if(PlayerPrefs.GetInt("Level") > 0) {
			// Level n uses child n-1; level 0 or unset leaves the player where placed. A level
			// above the child count is out of range.
			player.transform.position = playerPositions[PlayerPrefs.GetInt("Level")-1].position; }
	}
}
