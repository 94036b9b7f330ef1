/*
 * These tests check the player's reactions to tagged triggers and colliders: climbing, jumping,
 * the weapon box, the rope slide, map and slide markers, water, ninja attacks and hunters. Most
 * reactions take control away or swap cameras and give them back after a timed run. Each one is
 * observed through the player's position and the enabled state of its components.
 */
using UnityEngine;
using Xunit;

public class PlayerTests {
	/// <summary>
	/// The tests treat an enabled Gorrila component on the player as meaning the player has
	/// control.
	/// </summary>
	static bool Control (GamePlayScene scene) {
		return scene.player.GetComponent<Gorrila>().enabled;
	}

	/// <summary>
	/// This is true only when both the jump and the hint buttons are enabled.
	/// </summary>
	static bool Buttons (GamePlayScene scene) {
		return scene.jumpButton.GetComponent<DialogButton>().enabled && scene.hintButton.GetComponent<DialogButton>().enabled;
	}

	[Fact]
	public void LevelStartShowsTheArrestAndPointsTheArrow () {
		// collectWeapon is static and survives between scenes, so it is cleared before the test
		// runs.
		NewObjeciveScript.collectWeapon = false;
		GamePlayScene scene = Host.Scene(3);
		Assert.False(NewObjeciveScript.collectWeapon);
		Assert.True(scene.collision.NinjaAnimation.activeSelf);
		Assert.False(scene.weapons.activeSelf);
		Assert.Equal("0", scene.collision.scoretext2.text);
		// Moving the third target to +x lets the test check that the arrow turns to point along x.
		scene.collision.TargetArray[2].position = new Vector3(5, 0, 0);
		GameObject arrested = GameObject.Find("arresteddailog");
		// At 4.5 s the arrested dialog is still moving, between y 0.1 and 4.9. By 5.5 s it rests
		// at y 5. The ninja animation ends between 5.5 s and 7.1 s.
		Engine.Run(4.5f);
		Assert.InRange(arrested.transform.position.y, 0.1f, 4.9f);
		Assert.Equal(1, scene.arrow.transform.forward.x, 3);
		Engine.Run(1);
		Assert.Equal(5, arrested.transform.position.y, 3);
		Assert.True(scene.collision.NinjaAnimation.activeSelf);
		Engine.Run(1.6f);
		Assert.False(scene.collision.NinjaAnimation.activeSelf);
		// With weaponenable set to 1 at start, collectWeapon becomes true, the hint sprite and the
		// arrow are hidden, and the weapons are shown.
		scene = Host.Scene(0, 1);
		Assert.True(NewObjeciveScript.collectWeapon);
		Assert.False(scene.hintButton.GetComponent<SpriteRenderer>().enabled);
		Assert.False(scene.arrow.activeSelf);
		Assert.True(scene.weapons.activeSelf);
	}

	[Fact]
	public void ClimbLiftsThePlayerUntilTheRoof () {
		GamePlayScene scene = Host.Scene(2);
		GameObject roof = Host.Make("Roof", "roofstay");
		// The roof's collider starts off. Touching RoofUp turns it on and takes control and the
		// buttons away for the climb.
		roof.AddComponent<BoxCollider>().enabled = false;
		roof.transform.position = new Vector3(0, 10, 0);
		Host.Touch(scene.playerMesh, Host.Make("RoofUp", "roofup"));
		Assert.True(roof.collider.enabled);
		Assert.False(Control(scene) || Buttons(scene));
		Assert.True(scene.playerMesh.animation.IsPlaying("M_Climb_up"));
		Engine.Run(1);
		// After one second of climbing the player is at y 1.5. Touching the roof at y 10 then puts
		// the player at 13 and gives control back.
		Assert.Equal(1.5f, scene.player.transform.position.y, 3);
		Host.Touch(scene.playerMesh, roof);
		Engine.Step();
		Assert.Equal(13, scene.player.transform.position.y, 3);
		Assert.True(Control(scene) && Buttons(scene));
		Assert.False(roof.collider.enabled);
	}

	[Fact]
	public void JumpMovesForwardThenGivesControlBack () {
		GamePlayScene scene = Host.Scene(2);
		Host.Touch(scene.playerMesh, Host.Make("Jump", "jumpup"));
		Assert.True(scene.playerMesh.animation.IsPlaying("M_Jump_runing"));
		// The jump's forward move lands between 0.35 s and 0.45 s, taking z from 0 to 5. Control
		// returns between 0.75 s and 0.85 s.
		Engine.Run(0.35f);
		Assert.Equal(0, scene.player.transform.position.z);
		Engine.Run(0.1f);
		Assert.Equal(5, scene.player.transform.position.z, 3);
		Engine.Run(0.3f);
		Assert.False(Control(scene));
		Engine.Run(0.1f);
		Assert.True(Control(scene));
	}

	[Fact]
	public void WeaponBoxOpensAndGivesTheWeapons () {
		NewObjeciveScript.collectWeapon = false;
		GamePlayScene scene = Host.Scene(1);
		// The lid is a child of the box named upperbox. Touching the weaponpoint marker hides it
		// and the arrow and takes control away.
		GameObject box = Host.Make("WeaponBox", "boxweapon"), lid = GamePlayScene.Make("upperbox", box.transform), point = Host.Make("WeaponPoint", "weaponpoint");
		Host.Touch(scene.playerMesh, point);
		Assert.False(point.activeSelf || scene.arrow.activeSelf || Control(scene) || Buttons(scene));
		// By 1.1 s the lid has turned to y 345°. By 2.1 s the box is gone, the weapons, control
		// and buttons are back, and weaponenable is saved as 1.
		Engine.Run(1.1f);
		Assert.Equal(345, lid.transform.localEulerAngles.y, 2);
		Assert.True(box.activeSelf);
		Engine.Run(1);
		Assert.False(box.activeSelf);
		Assert.True(scene.weapons.activeSelf && Control(scene) && Buttons(scene) && NewObjeciveScript.collectWeapon);
		Assert.Equal(1, PlayerPrefs.GetInt("weaponenable"));
	}

	[Fact]
	public void RopeSlideMovesThePlayerUntilRopeDown () {
		GamePlayScene scene = Host.Scene(2);
		GameObject rope = Host.Make("Rope", "ropesliding");
		Host.Touch(scene.playerMesh, rope);
		// Touching the rope sets the player's height to 1.3 at once, hides the rope and swaps cam1
		// for cam2.
		Assert.Equal(1.3f, scene.player.transform.position.y, 3);
		Assert.False(rope.activeSelf || scene.collision.cam1.enabled || Control(scene));
		Assert.True(scene.collision.cam2.enabled);
		Engine.Run(0.5f);
		// Half a second of sliding moves z into the range 5 to 7.
		Assert.InRange(scene.player.transform.position.z, 5, 7);
		Host.Touch(scene.playerMesh, Host.Make("RopeDown", "ropedown"));
		Assert.True(scene.collision.cam1.enabled && Control(scene) && Buttons(scene));
		Assert.False(scene.collision.cam2.enabled);
		// RopeDown also resets the player's yaw to 0.
		Assert.Equal(0, scene.player.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void MapArrowSlideAndWaterMarkers () {
		GamePlayScene scene = Host.Scene(2);
		GameObject map = Host.Make("mapPlace", "mapPlace"), marker = Host.Make("ArrowMarker", "arrow"), slide = Host.Make("Slide", "slide");
		Host.Touch(scene.playerMesh, map);
		Assert.True(scene.collision.mapCamera.activeSelf);
		Assert.False(map.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("mapPlace"));
		Host.Touch(scene.playerMesh, marker);
		Assert.False(marker.activeSelf || scene.arrow.activeSelf);
		// The slide swaps to cam2 while the player stays on it and swaps back on exit.
		Host.Touch(scene.playerMesh, slide, "OnTriggerStay");
		Assert.True(scene.collision.cam2.enabled && !scene.collision.cam1.enabled);
		Host.Touch(scene.playerMesh, slide, "OnTriggerExit");
		Assert.True(scene.collision.cam1.enabled && !scene.collision.cam2.enabled);
		// waterCheck is static, so it is cleared before the water stay is sent.
		GorrilaCollisionScript.waterCheck = false;
		Host.Touch(scene.playerMesh, Host.Make("Water", "water"), "OnTriggerStay");
		Assert.True(GorrilaCollisionScript.waterCheck);
	}

	[Fact]
	public void AttackingNinjaDrainsHealthUntilGameOver () {
		GamePlayScene scene = Host.Scene(2);
		GameObject ninja = Host.Make("EnemyNinja", "ENinja");
		// Attack loops so that it is still playing when the later hits arrive.
		ninja.AddComponent<Animation>()["Attack"].wrapMode = WrapMode.Loop;
		scene.collision.EnemyNinja = new[] { ninja };
		Transform health = scene.collision.PlayerHealth.transform;
		// A hit while the ninja is not attacking leaves health at scale 1. Each hit during Attack,
		// whether enter or stay, takes 0.2/60 ≈ 0.00333 off the x scale.
		Host.Hit(scene.playerMesh, ninja);
		Assert.Equal(1, health.localScale.x);
		ninja.animation.Play("Attack");
		Host.Hit(scene.playerMesh, ninja);
		Assert.Equal(1 - 0.2f / 60, health.localScale.x, 4);
		Host.Hit(scene.playerMesh, ninja, "OnCollisionStay");
		Assert.Equal(1 - 0.4f / 60, health.localScale.x, 4);
		// At a scale of 0.012 the next hit ends the fight: the ninja is untagged, the attack
		// button is disabled and game over is requested within 0.2 s.
		health.localScale = new Vector3(0.012f, 1, 1);
		Host.Hit(scene.playerMesh, ninja);
		Assert.Equal("Untagged", ninja.tag);
		Assert.False(scene.attackButton.GetComponent<DialogButton>().enabled);
		Engine.Run(0.2f);
		Assert.Equal("Game Over", Application.loadedLevelName);
		Assert.Equal("over", PlayerPrefs.GetString("GameOver"));
	}

	[Fact]
	public void HunterContactNeedsTheWeaponAndCountsOnlyAHitHunter () {
		GamePlayScene scene = Host.Scene(1);
		GameObject hunter = GamePlayScene.Make("Hunter", GamePlayScene.Make("Hunters", null, "hunter_parent").transform, "hunt");
		hunter.AddComponent<SoldierScript>().enabled = false;
		// Without weaponenable, contact with a hunter shows no attack button and leaves
		// SoldierScript off.
		Host.Hit(scene.playerMesh, hunter);
		Assert.False(scene.attackButton.activeSelf || hunter.GetComponent<SoldierScript>().enabled);
		PlayerPrefs.SetInt("weaponenable", 1);
		// A soldierHitCounts of 1 is consumed back to 0 and counted as one of the three hunters.
		// The attack button hides again on exit.
		SoldierScript.soldierHitCounts = 1;
		Host.Hit(scene.playerMesh, hunter);
		Assert.True(scene.attackButton.activeSelf && hunter.GetComponent<SoldierScript>().enabled);
		Assert.Equal(0, SoldierScript.soldierHitCounts);
		Host.Press(scene.helpButton);
		Assert.Equal("1/3", scene.objectives.HunterObjective.GetComponentInChildren<TextMesh>().text);
		Host.Hit(scene.playerMesh, hunter, "OnCollisionExit");
		Assert.False(scene.attackButton.activeSelf);
		// A collision with an object named Entry Stair sets the static HomeEntranceChek to 1.
		Host.Hit(scene.playerMesh, Host.Make("Entry Stair"));
		Assert.Equal(1, GorrilaCollisionScript.HomeEntranceChek);
	}
}
