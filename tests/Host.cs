/*
 * Helpers that stand in for engine events and scene setup in the tests. Hit sends a collision
 * message and Touch sends a trigger message. Press sends a mouse-down to a button. Scene resets
 * the engine, seeds the level prefs, builds a gameplay scene and steps it once. Near compares two
 * vectors within a small tolerance.
 */
using UnityEngine;
using Xunit;

// Test helpers: contacts and presses sent as the engine would.
public static class Host {
	public static void Hit (GameObject target, GameObject other, string message = "OnCollisionEnter") {
		// If other has no collider, a BoxCollider is added so the Collision always carries one.
		// DontRequireReceiver means a target without the handler ignores the message instead of
		// failing.
		target.SendMessage(message, new Collision(other.collider ?? other.AddComponent<BoxCollider>(), new ContactPoint(other.transform.position, Vector3.up)), SendMessageOptions.DontRequireReceiver);
	}

	public static void Touch (GameObject target, GameObject other, string message = "OnTriggerEnter") {
		target.SendMessage(message, other.collider ?? other.AddComponent<BoxCollider>(), SendMessageOptions.DontRequireReceiver);
	}

	public static GameObject Make (string name, string tag = "Untagged", Transform parent = null) {
		return GamePlayScene.Make(name, parent, tag);
	}

	public static void Press (GameObject button) {
		button.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
	}

	public static GamePlayScene Scene (int level, int weaponEnable = 0) {
		Engine.Reset();
		// The prefs are written before the scene is built and stepped, so its first frame already
		// sees the chosen level and weapon flag.
		PlayerPrefs.SetInt("Level", level);
		PlayerPrefs.SetInt("weaponenable", weaponEnable);
		GamePlayScene scene = new GamePlayScene();
		Engine.Step();
		return scene;
	}

	public static void Near (Vector3 expected, Vector3 actual) {
		// This passes only when the two vectors are less than 0.001 apart. For example, (1,0,0)
		// against (1,0.0005,0) passes.
		Assert.True(Vector3.Distance(expected, actual) < 0.001f, expected + " != " + actual);
	}
}
