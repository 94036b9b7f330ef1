/*
 * Treats each child as a weapon: only the selected child stays active, Fire1 broadcasts Fire down
 * the hierarchy each frame, and keypad 0 cycles the selection.
 */
using UnityEngine;

[System.Serializable]
public class TriggerFinger : MonoBehaviour {
	public int currentWeapon;
	public int totalWeapons;

	public void Start () {
		totalWeapons = transform.childCount;
		SelectWeapon(0);
	}
	
	public void Update () {
		if(Input.GetButton("Fire1")) {
			BroadcastMessage ("Fire", SendMessageOptions.DontRequireReceiver);
		}
		if (Input.GetKeyDown("[0]")) {
				currentWeapon++;
				// Wrapping past totalWeapons gives one step with no child active; with two
				// children the index runs 1, 2 (all hidden), 0.
				if (currentWeapon == totalWeapons+1) {
					currentWeapon = 0;
			}
			SelectWeapon(currentWeapon);                
		}
	}

	public void SelectWeapon (int num) {
		for (int i = 0; i < totalWeapons; i++) {
			if (i == num) {
				transform.GetChild(i).gameObject.SetActiveRecursively(true);
			}
			else {
				transform.GetChild(i).gameObject.SetActiveRecursively(false);
			}
		}   
	}
}
