using System;
using UnityEngine;
using Xunit;

public class EnemyTests {
	/// <summary>
	/// The tests read this trigger collider's isTrigger and enabled to see a fight start and end.
	/// </summary>
	static GameObject Weapon () {
		GameObject weapon = Host.Make("Sword");
		weapon.AddComponent<MeshCollider>().isTrigger = true;
		return weapon;
	}

	static bool PlaysOneOf (GameObject obj, params string[] names) {
		return Array.Exists(names, obj.animation.IsPlaying);
	}

	[Fact]
	public void EnemyNinjaAttacksNearbyAndDiesWhenBeaten () {
		GamePlayScene scene = Host.Scene(2);
		// The guard and the enemy both go on layer 8, the number given to NinjaLayer.
		Engine.layers["NinjaLayer"] = 8;
		GameObject guard = Host.Make("Guard");
		guard.layer = 8;
		guard.transform.position = new Vector3(0, 0, -3.5f);
		guard.AddComponent<BoxCollider>();
		GameObject enemy = Host.Make("Enemy", "ENinja");
		enemy.layer = 8;
		enemy.transform.position = new Vector3(0, 0, 5);
		enemy.AddComponent<BoxCollider>();
		enemy.AddComponent<Animation>();
		Host.Make("Marker", "Untagged", enemy.transform);
		ENinjaScript ninja = enemy.AddComponent<ENinjaScript>();
		ninja.PlayerNinja = scene.playerMesh;
		ninja.Enemyweapons = new[] { Weapon() };
		ninja.Playerweapons = new[] { Weapon() };
		ninja.EnemyHealth = Host.Make("EnemyHealth");
		ninja.Blood = Host.Make("Blood");
		ninja.scoreObject = scene.collision.scoreObject;
		ninja.scoretext = scene.scoreText.GetComponent<TextMesh>();
		ninja.audioScorceGmObj = enemy.AddComponent<AudioSource>();
		ninja.ninClip = new[] { new AudioClip() };
		// At z 5 the enemy must stay idle for a whole second.
		Engine.Run(1);
		Assert.False(enemy.animation.isPlaying);
		// With the enemy at 3.5 and the guard moved to -1.5, the enemy must still not animate.
		guard.transform.position = new Vector3(0, 0, -1.5f);
		enemy.transform.position = new Vector3(0, 0, 3.5f);
		Engine.Step();
		Assert.False(enemy.animation.isPlaying);
		// Only once the enemy is at 1.5 must it start one of its sword clips.
		guard.transform.position = new Vector3(0, 0, -3.5f);
		enemy.transform.position = new Vector3(0, 0, 1.5f);
		Engine.Step();
		Assert.True(PlaysOneOf(enemy, "S_1H_5X_Combo", "S_1H_360_Jump_swing", "S_1H_sword_parry_low_front", "S_1H_sword_swing_high_straight_down", "S_1H_sword_swing_right", "S_1H_sword_thrust", "S_2W_L_parry_mid_front", "S_2W_L_swing_right", "S_2W_R_parry_front", "S_2W_R_swing_left", "S_2W_R_swing_right", "S_2W_scissors_bow", "S_2W_Smash Frenzy_on_place", "S_2W_windmill_bow_01", "S_arm_kick_right"));
		// These steps fix the sound timing: one clip by 0.9 s into the attack, and a second by 1.1
		// s after the switch to Warrior.
		Engine.Run(0.9f);
		Assert.Single(ninja.audioScorceGmObj.played);
		ninja.enemytype = ENinjaScript.EnemyType.Warrior;
		Engine.Run(0.2f);
		Assert.Equal(2, ninja.audioScorceGmObj.played.Count);
		Assert.True(PlaysOneOf(enemy, "A_Attack_1", "A_Attack_2", "A_Attack_3"));

		// The player's Fight clip must be playing for a hit to count.
		scene.playerMesh.animation["Fight"].wrapMode = WrapMode.Loop;
		scene.playerMesh.animation.Play("Fight");
		// Without collectWeapon a hit leaves health at 1; with it, each enter or stay hit takes
		// 1/60 off, so 1 becomes 0.98333 and then 0.96667.
		NewObjeciveScript.collectWeapon = false;
		Host.Hit(enemy, scene.playerMesh);
		Assert.Equal(1, ninja.EnemyHealth.transform.localScale.x);
		NewObjeciveScript.collectWeapon = true;
		Host.Hit(enemy, scene.playerMesh);
		Assert.Equal(1 - 1 / 60f, ninja.EnemyHealth.transform.localScale.x, 4);
		Host.Hit(enemy, scene.playerMesh, "OnCollisionStay");
		Assert.Equal(1 - 2 / 60f, ninja.EnemyHealth.transform.localScale.x, 4);
		// A scale of 0.02 leaves about 0.0033 after one 1/60 hit, and that hit must be the kill.
		ninja.EnemyHealth.transform.localScale = new Vector3(0.02f, 1, 1);
		// Control, time scale and camera offset are changed first so the test can see the kill set
		// and later restore them.
		scene.player.GetComponent<Gorrila>().enabled = false;
		int ninjas = NewObjeciveScript.totalNinjaCount, score = PlayerPrefs.GetInt("scoreValue");
		Time.timeScale = 0.5f;
		Camera.main.GetComponent<SmoothFollowCSharp>().rotationOffset = -90;
		Host.Hit(enemy, scene.playerMesh);
		// The kill disables both weapons and the enemy's own collider.
		Assert.False(ninja.Enemyweapons[0].collider.enabled || ninja.Playerweapons[0].collider.enabled || enemy.collider.enabled);
		Assert.True(enemy.animation.IsPlaying("A_Die") && scene.playerMesh.animation.IsPlaying("S_Bowing"));
		// The kill untags the enemy, counts one ninja, adds 15 to scoreValue, shows "15" in a
		// popup, gives control back and hides the first child.
		Assert.Equal(new object[] { "Untagged", ninjas + 1, score + 15, "15", true, false }, new object[] { enemy.tag, NewObjeciveScript.totalNinjaCount, PlayerPrefs.GetInt("scoreValue"), GameObject.Find("ScorePopup(Clone)").GetComponent<TextMesh>().text, scene.player.GetComponent<Gorrila>().enabled, enemy.transform.GetChild(0).gameObject.activeSelf });
		// The slow motion and the turned camera last between 3.9 and 4.1 seconds of run time.
		Engine.Run(3.9f);
		Assert.Equal(0.5f, Time.timeScale);
		Engine.Run(0.2f);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, Camera.main.GetComponent<SmoothFollowCSharp>().rotationOffset);
	}

	[Fact]
	public void FightZoneShowsTheDuelWhileTheEnemyLives () {
		GamePlayScene scene = Host.Scene(2);
		// Entry should turn the camera; the last check shows the flag is still true after exit.
		NinjaAreaHandler.turnCameraOnEntry = true;
		GameObject enemy = Host.Make("Enemy", "ENinja"), zone = Host.Make("Zone");
		enemy.transform.position = new Vector3(0, 0, 5);
		NinjaAreaHandler area = zone.AddComponent<NinjaAreaHandler>();
		area.PlayerNinja = scene.playerMesh;
		area.EnemyNinja = enemy;
		area.Playerweapons = new[] { Weapon() };
		area.EnemyHealth = Host.Make("EH");
		area.PlayerHealth = Host.Make("PH");
		area.EnemyHealthbg = Host.Make("EHbg");
		area.PlayerHealthbg = Host.Make("PHbg");
		area.AttackButton = scene.attackButton;
		area.jumpButton = scene.jumpButton;
		GameObject[] ui = { area.EnemyHealth, area.PlayerHealth, area.EnemyHealthbg, area.PlayerHealthbg, scene.attackButton };
		Engine.Step();
		// Entering shows the health bars and attack button, hides jump, and makes the player's
		// weapon solid and enabled.
		Host.Touch(zone, scene.playerMesh);
		Assert.True(Array.TrueForAll(ui, o => o.activeSelf) && !scene.jumpButton.activeSelf);
		Assert.False(area.Playerweapons[0].collider.isTrigger || !area.Playerweapons[0].collider.enabled);
		Assert.Equal(-90, Camera.main.GetComponent<SmoothFollowCSharp>().rotationOffset);
		Host.Press(scene.attackButton);
		Assert.True(scene.playerMesh.animation.isPlaying);
		// While the player stays, the enemy at z 5 turns to face the player at the origin, so its
		// forward is (0, 0, -1).
		Host.Touch(zone, scene.playerMesh, "OnTriggerStay");
		Assert.Equal(-1, enemy.transform.forward.z, 3);
		// Untagging the enemy counts as its death, so the next stay hides the fight UI and brings
		// jump back.
		enemy.tag = "Untagged";
		Host.Touch(zone, scene.playerMesh, "OnTriggerStay");
		Assert.True(Array.TrueForAll(ui, o => !o.activeSelf) && scene.jumpButton.activeSelf);
		// Exit puts the camera back at 0 and the weapon back to a disabled trigger.
		Host.Touch(zone, scene.playerMesh, "OnTriggerExit");
		Assert.Equal(0, Camera.main.GetComponent<SmoothFollowCSharp>().rotationOffset);
		Assert.True(area.Playerweapons[0].collider.isTrigger && !area.Playerweapons[0].collider.enabled && NinjaAreaHandler.turnCameraOnEntry);
		// With the enemy gone, entering again must show no fight UI.
		Host.Touch(zone, scene.playerMesh);
		Assert.True(Array.TrueForAll(ui, o => !o.activeSelf));
	}

	[Fact]
	public void SoldierDiesOnceFromTheAttackButtonAndTimeComesBack () {
		// With weaponenable 1, the player's contact below can arm the hunter.
		GamePlayScene scene = Host.Scene(2, 1);
		GameObject soldier = Host.Make("Hunter", "hunt", Host.Make("Hunters", "hunter_parent").transform);
		soldier.AddComponent<BoxCollider>();
		soldier.AddComponent<Animation>();
		// The fourth child, named enemy_dot, is the one the kill must hide.
		for (int i = 0; i < 4; i++)
			Host.Make(i == 3 ? "enemy_dot" : "Part", "Untagged", soldier.transform).AddComponent<BoxCollider>();
		SoldierScript script = soldier.AddComponent<SoldierScript>();
		script.enabled = false;
		script.BeetAnimationButton = scene.attackButton;
		script.MainCam = scene.collision.cam1;
		script.cam2 = scene.collision.cam2;
		script.Blood = Host.Make("Blood");
		script.GorrilaObject = scene.playerMesh;
		script.scoreObject = scene.collision.scoreObject;
		script.hintBtn = scene.hintButton;
		script.scoretext = scene.scoreText.GetComponent<TextMesh>();
		// With weaponenable 1 this contact enables the script switched off above.
		Host.Hit(scene.playerMesh, soldier);
		Engine.Step();
		int score = PlayerPrefs.GetInt("scoreValue");
		Host.Press(scene.attackButton);
		// One press kills: untagged, time scale 0.4, +15 score, jump disabled, one soldier hit
		// counted, hint hidden, main camera off, dying clip.
		Assert.Equal(new object[] { "Untagged", 0.4f, score + 15, false, 1, false, false, true },
			new object[] { soldier.tag, Time.timeScale, PlayerPrefs.GetInt("scoreValue"), scene.jumpButton.GetComponent<DialogButton>().enabled, SoldierScript.soldierHitCounts, scene.hintButton.activeSelf, scene.collision.cam1.enabled, soldier.animation.IsPlaying("Daying_on_belt") });
		Assert.False(soldier.transform.GetChild(3).gameObject.activeSelf || scene.player.GetComponent<Gorrila>().enabled);
		// The slow motion ends between 7.4 and 7.6 seconds, and then the player's buttons, hint,
		// camera and control all come back.
		Engine.Run(7.4f);
		Assert.Equal(0.4f, Time.timeScale);
		Engine.Run(0.2f);
		Assert.Equal(1, Time.timeScale);
		Assert.True(scene.collision.cam1.enabled && scene.jumpButton.GetComponent<DialogButton>().enabled && scene.hintButton.activeSelf && scene.player.GetComponent<Gorrila>().enabled);
		// A second press on the dead soldier changes neither time nor score.
		Host.Press(scene.attackButton);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(score + 15, PlayerPrefs.GetInt("scoreValue"));
	}

	[Fact]
	public void SoldierInRangeFiresOnceAndEndsTheGame () {
		GamePlayScene scene = Host.Scene(2);
		Soldier_Fire[] soldiers = new Soldier_Fire[2];
		for (int i = 0; i < 2; i++) {
			GameObject obj = Host.Make("Soldier");
			// The soldiers stand at z 3 and z 53; only the near one may fire.
			obj.transform.position = new Vector3(0, 0, 3 + 50 * i);
			obj.AddComponent<AudioSource>();
			obj.AddComponent<Animation>();
			Soldier_Fire fire = soldiers[i] = obj.AddComponent<Soldier_Fire>();
			fire.actual_Bulet = Host.Make("Bullet");
			// The bullet's renderer starts off, and the fired clone must have it on.
			fire.actual_Bulet.AddComponent<MeshRenderer>().enabled = false;
			fire.cube = Host.Make("Muzzle");
			fire.Wolf_ = scene.playerMesh;
			fire.wolf_mesh = scene.playerMesh.transform;
			fire.player = scene.player;
			fire.cam1 = scene.collision.cam1;
			fire.cam2 = scene.collision.cam2;
			fire.bulet_move_to = Host.Make("Target").transform;
			fire.bulet_move_to.position = new Vector3(0, 0, 1);
		}
		Engine.Run(1);
		// At z 30 the soldier is out of range and must not fire.
		soldiers[0].transform.position = new Vector3(0, 0, 30);
		Engine.Run(1.5f);
		Assert.Null(GameObject.Find("Bullet(Clone)"));
		soldiers[0].transform.position = new Vector3(0, 0, 3);
		// Back in range, the shot comes between 1.9 and 2.1 seconds.
		Engine.Run(1.9f);
		Assert.Null(GameObject.Find("Bullet(Clone)"));
		Engine.Run(0.2f);
		GameObject bullet = GameObject.Find("Bullet(Clone)");
		Assert.True(bullet.renderer.enabled && scene.playerMesh.animation.IsPlaying("2LegsDeath"));
		Assert.False(scene.player.GetComponent<Gorrila>().enabled);
		Engine.Run(0.5f);
		// In 0.5 s the bullet reaches the target at z 1.
		Assert.Equal(1, bullet.transform.position.z, 3);
		// Game Over loads between 1.8 and 2.1 seconds after that.
		Engine.Run(1.3f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.3f);
		Assert.Equal("Game Over", Application.loadedLevelName);
		Assert.Equal("over", PlayerPrefs.GetString("GameOver"));
		// chek is 1 only for the soldier that fired.
		Assert.Equal(new[] { 1f, 0f }, new[] { soldiers[0].chek, soldiers[1].chek });
		// A goat touching the soldier swaps the main camera for cam2.
		Host.Hit(soldiers[0].gameObject, Host.Make("Goat", "Goat"));
		Assert.True(scene.collision.cam2.enabled && !scene.collision.cam1.enabled);
	}

	[Fact]
	public void StaticAnimalDiesOnlyFromTheGoat () {
		Engine.Reset();
		GameObject animal = new GameObject("Deer");
		animal.AddComponent<Animation>();
		animal.AddComponent<StaticGoatCollision>().dieAnimation = new AnimationClip { name = "Die" };
		// An untagged object leaves the animal alive; only the Goat tag plays its death clip.
		Host.Hit(animal, new GameObject("Rock"));
		Assert.False(animal.animation.isPlaying);
		Host.Hit(animal, Host.Make("Goat", "Goat"));
		Assert.True(animal.animation.IsPlaying("Die"));
	}
}
