/*
 * Plays one level of the GamePlay scene without the engine's player: Main clears all engine state,
 * stores the level, and builds a GamePlayScene wired as the inspector would. It then presses
 * buttons and sends collisions with SendMessage, moving time on with Engine.Step and Engine.Run.
 * Each kill spawns an animal through GamePlayScene.Animal and lets half a second pass. It then
 * prints the score and the objectives the help dialog shows, and closes the dialog again. Play
 * stops once a script asks for a scene by name.
 */
using System;
using UnityEngine;

// Plays one level of the GamePlay scene: the engine's part, done through the stand-in's host.
public static class Program {
	/// <summary>
	/// Killed in this order each round; each kind becomes the tag of the animal's parent, and lion,
	/// gorila and fox also set the animal's own object name.
	/// </summary>
	static readonly string[] kinds = { "zebra", "lion", "elephent", "hipo", "deer", "panther", "beer", "cheetah", "wolf", "gorila", "fox" };

	public static void Main (string[] args) {
		// With no argument the level is 2; a non-numeric argument makes int.Parse throw before
		// anything is built.
		int level = args.Length > 0 ? int.Parse(args[0]) : 2;
		// Reset has to come before the level is stored, because it deletes every PlayerPrefs key
		// and clears any scene already asked for.
		Engine.Reset();
		PlayerPrefs.SetInt("Level", level);
		GamePlayScene scene = new GamePlayScene();
		// One frame so every script's Start runs before the first press.
		Engine.Step();
		// DialogButton raises its event only while the script is enabled and something has
		// subscribed; DontRequireReceiver keeps the send quiet if nothing on the object has the
		// method.
		scene.playButton.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
		Engine.Run(0.5f);
		// At most 3 rounds × 11 kinds = 33 kills, each followed by Math.Round(0.5 × 60) = 30
		// frames; the condition also ends the rounds once a scene has been asked for.
		for (int round = 1; round <= 3 && Application.loadedLevelName == null; round++)
			foreach (string kind in kinds) {
				GameObject animal = scene.Animal(kind, new Vector3(0, 0, 3));
				// The Collision carries the animal's own collider (tagged Hurdle) and one contact
				// at the animal's position with an upward normal.
				scene.playerMesh.SendMessage("OnCollisionEnter", new Collision(animal.collider, new ContactPoint(animal.transform.position, Vector3.up)));
				Engine.Run(0.5f);
				Console.WriteLine("killed " + kind + ": scoretext2 " + scene.collision.scoretext2.text + ", [scoreValue] " + PlayerPrefs.GetInt("scoreValue"));
				scene.helpButton.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
				// A Count text is active in the hierarchy only while both the dialog and its icon
				// are on, so only switched-on objectives print, under the icon's name such as
				// lionObjective.
				foreach (TextMesh text in scene.objectivesDialog.GetComponentsInChildren<TextMesh>())
					if (text.gameObject.activeInHierarchy)
						Console.WriteLine("  objective " + text.transform.parent.name + ": " + text.text);
				scene.playButton.SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
				Engine.Step();
				// break leaves only the kinds loop; the round condition then ends the outer loop
				// too.
				if (Application.loadedLevelName != null)
					break;
			}
		Console.WriteLine("scene asked for: " + (Application.loadedLevelName ?? "none") + ", [GameOver] " + PlayerPrefs.GetString("GameOver") + ", [Earning] " + PlayerPrefs.GetInt("Earning"));
		if (Application.loadedLevelName == null)
			Console.WriteLine(level == 0 ? "level 0 has no objectives: no scene is asked for" : "level " + level + " is not complete: its objectives include hunters, which animals cannot meet");
	}
}

// The GamePlay scene's objects, with the scripts' fields set as the scene's inspector would.
public class GamePlayScene {
	public readonly GameObject player, playerMesh, mainCamera, secondCamera, scoreText, flashText, gamePlay, objectivesDialog, playButton, helpButton, jumpButton, hintButton, attackButton, pauseDialog, joyStick, weapons, arrow;
	public readonly GorrilaCollisionScript collision;
	public readonly Objectives objectives;

	public static GameObject Make (string name, Transform parent = null, string tag = "Untagged") {
		GameObject obj = new GameObject(name);
		obj.tag = tag;
		if (parent != null)
			obj.transform.parent = parent;
		return obj;
	}

	public GamePlayScene () {
		player = Make("Player");
		player.AddComponent<Gorrila>();
		playerMesh = Make("Gorrila", player.transform, "Ninja");
		playerMesh.AddComponent<Animation>();
		playerMesh.AddComponent<BoxCollider>();
		mainCamera = Make("Main Camera", null, "MainCamera");
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<AudioSource>();
		mainCamera.AddComponent<SmoothFollowCSharp>().target = player.transform;
		// Also tagged MainCamera, but its Camera starts disabled, so Camera.main resolves to the
		// first camera.
		secondCamera = Make("Camera2", null, "MainCamera");
		secondCamera.AddComponent<Camera>().enabled = false;
		secondCamera.AddComponent<AudioSource>();
		scoreText = Make("ScoreText");
		scoreText.AddComponent<TextMesh>();
		scoreText.AddComponent<ScoreScript>();
		flashText = Make("FlashText");
		flashText.AddComponent<TextMesh>();
		flashText.AddComponent<FlashText>();
		GameObject popup = Make("ScorePopup");
		popup.AddComponent<TextMesh>();
		popup.AddComponent<MeshRenderer>().enabled = false;

		joyStick = Make("JoyStick");
		joyStick.AddComponent<JoyStick>();
		jumpButton = Button("JumpButton", null);
		Make("JumpIcon", jumpButton.transform).AddComponent<SpriteRenderer>();
		Make("JumpShadow", jumpButton.transform).AddComponent<SpriteRenderer>();
		hintButton = Button("HintButton", null);
		attackButton = Button("AttackButton", null);
		attackButton.SetActive(false);
		pauseDialog = Make("PauseDialog");
		pauseDialog.SetActive(false);
		objectivesDialog = Make("ObjectivesDialog");
		// Play sits under the objectives dialog, so switching the dialog off also takes the button
		// out of the active hierarchy.
		playButton = Button("PlayButton", objectivesDialog.transform);
		helpButton = Button("HelpButton", null);
		GameObject timer = Make("Timer");
		timer.SetActive(false);
		Make("arresteddailog");

		gamePlay = Make("GamePlay");
		GamePlay play = gamePlay.AddComponent<GamePlay>();
		play.joyStick = joyStick;
		play.scoreObject = scoreText;
		objectives = gamePlay.AddComponent<Objectives>();
		objectives.objectivesDialouge = objectivesDialog;
		objectives.playButton = playButton;
		objectives.helpButton = helpButton;
		objectives.gameTimer = timer;
		objectives.pause_Dialog = pauseDialog;
		// Each name plus Objective must be a public field of Objectives: for any other, GetField
		// returns null and SetValue throws. Each icon starts off, with a Count text that Main
		// prints.
		foreach (string field in new[] { "panther", "zebra", "lion", "elephant", "cheeta", "deer", "hipo", "wolf", "beer", "Gorila", "Hunter", "Fox", "Soldier" }) {
			GameObject icon = Make(field + "Objective", objectivesDialog.transform);
			Make("Count", icon.transform).AddComponent<TextMesh>();
			icon.SetActive(false);
			typeof(Objectives).GetField(field + "Objective").SetValue(objectives, icon);
		}
		for (int i = 1; i <= 8; i++) {
			GameObject place = Make("place" + i, objectivesDialog.transform);
			place.transform.position = new Vector3(i, 0, 0);
			typeof(Objectives).GetField("place" + i).SetValue(objectives, place);
		}

		weapons = Make("Weapons", playerMesh.transform);
		arrow = Make("Arrow", player.transform);
		collision = playerMesh.AddComponent<GorrilaCollisionScript>();
		collision.scoreObject = popup;
		collision.cam1 = mainCamera.GetComponent<Camera>();
		collision.cam2 = secondCamera.GetComponent<Camera>();
		collision.AnimatedCam = secondCamera.GetComponent<Camera>();
		collision.AttackButton = attackButton;
		collision.fightButton = attackButton;
		collision.hintBtn = hintButton;
		collision.JumpBtn = jumpButton;
		collision.Joystick_Obj = joyStick;
		collision.scoretext = scoreText.GetComponent<TextMesh>();
		collision.scoretext2 = Make("ScoreText2").AddComponent<TextMesh>();
		collision.PlayerHealth = Make("PlayerHealth");
		collision.mapCamera = Make("MapCamera");
		collision.mapCamera.SetActive(false);
		collision.objectiveDialog = objectivesDialog;
		collision.EnemyNinja = new GameObject[0];
		collision.allPlayerWeapons = weapons;
		collision.Arrow = arrow;
		collision.TargetArray = new Transform[15];
		for (int i = 0; i < 15; i++)
			collision.TargetArray[i] = Make("Target" + (i + 1)).transform;
		collision.NinjaAnimation = Make("NinjaAnimation");
		collision.NinjaAnimation2 = Make("NinjaAnimation2");
		collision.NinjaAnimation.SetActive(false);
		collision.NinjaAnimation2.SetActive(false);
		collision.Blood = Make("Blood");
		collision.bullet = Make("AS_Bullet", null, "Bullet");
		collision.bullet.AddComponent<BoxCollider>();
		Make("BulletCamera", collision.bullet.transform).AddComponent<Camera>().enabled = false;
		// The three look targets are one shared RopeLook object; the rope end lies 20 units along
		// z.
		collision.ropeSlidingTarget1 = collision.ropeSlidingTarget12 = collision.ropeSlidingTarget13 = Make("RopeLook");
		collision.ropeSlidingTarget2 = Make("RopeEnd");
		collision.ropeSlidingTarget2.transform.position = new Vector3(0, 0, 20);
	}

	static GameObject Button (string name, Transform parent) {
		GameObject button = Make(name, parent);
		button.AddComponent<SpriteRenderer>();
		button.AddComponent<DialogButton>();
		return button;
	}

	// An animal of a kind, as a child of a parent tagged with the kind, walking a circular path.
	public GameObject Animal (string kind, Vector3 position) {
		// Only lion, gorila and fox are renamed, to LION, Gorilla and Fox; other kinds keep the
		// kind as the object name.
		string name = kind == "lion" ? "LION" : kind == "gorila" ? "Gorilla" : kind == "fox" ? "Fox" : kind;
		GameObject path = Make(kind + "Path");
		for (int i = 0; i < 3; i++)
			Make("node" + i, path.transform).transform.position = position + new Vector3(10 * i, 0, 10 - 10 * i % 20);
		path.AddComponent<PathWay>().isCircular = true;
		// The parent, named kind + Parent, carries the kind as its tag, while the animal itself is
		// tagged Hurdle.
		GameObject animal = Make(name, Make(kind + "Parent", null, kind).transform, "Hurdle");
		animal.transform.position = position;
		animal.AddComponent<Animation>();
		animal.AddComponent<BoxCollider>();
		Way_Points walk = animal.AddComponent<Way_Points>();
		walk.path = path.GetComponent<PathWay>();
		walk.objectToMoveTowards = path.transform.GetChild(0);
		walk.isCustomStart = true;
		walk.speed = 3;
		walk.turnSpeed = 5;
		return animal;
	}
}
