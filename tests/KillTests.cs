/*
 * These tests check what happens when the player collides with animals, an enemy or a shield. They
 * cover the score, objective counts, the camera and control hand-off, level completion and a
 * bullet that ends the game. Each test builds a fresh scene with Host.Scene and moves time forward
 * with Engine.Step or Engine.Run, so delayed effects can be checked.
 */
using UnityEngine;
using Xunit;

public class KillTests {
	[Fact]
	public void AnimalKillIsCountedScoredAndShownOnce () {
		GamePlayScene scene = Host.Scene(6);
		Host.Press(scene.playButton);
		GameObject lion = scene.Animal("lion", new Vector3(0, 0, 3));
		Engine.Step();
		Host.Hit(scene.playerMesh, lion);
		Engine.Step();
		Assert.Equal("20", scene.scoreText.GetComponent<TextMesh>().text);
		Assert.Equal("20", scene.flashText.GetComponent<TextMesh>().text);
		Assert.Equal("20", GameObject.Find("ScorePopup(Clone)").GetComponent<TextMesh>().text);
		// The saved scoreValue differs from the on-screen 20. The zebra kill later raises it by
		// 10, from 35 to 45.
		Assert.Equal(35, PlayerPrefs.GetInt("scoreValue"));
		Assert.True(lion.animation.IsPlaying("death"));
		Assert.False(lion.GetComponent<Way_Points>().enabled);
		// A second hit on the lion that is already dead must not add to the score.
		Host.Hit(scene.playerMesh, lion);
		Engine.Step();
		Assert.Equal("20", scene.scoreText.GetComponent<TextMesh>().text);
		Host.Press(scene.helpButton);
		Assert.Equal("1/1", scene.objectives.lionObjective.GetComponentInChildren<TextMesh>().text);
		Host.Hit(scene.playerMesh, scene.Animal("zebra", Vector3.zero));
		Assert.Equal(45, PlayerPrefs.GetInt("scoreValue"));
	}

	[Fact]
	public void EnemyKillTurnsThePlayerAndSwapsCamerasForTwoSeconds () {
		GamePlayScene scene = Host.Scene(2);
		GameObject wolf = scene.Animal("wolf", new Vector3(5, 0, 0));
		wolf.tag = "Enemy";
		Host.Hit(scene.playerMesh, wolf);
		// Right after the enemy hit, cam1, player control and the hint button are all off, and the
		// player faces the wolf along +x.
		Assert.False(scene.collision.cam1.enabled || scene.player.GetComponent<Gorrila>().enabled || scene.hintButton.activeSelf);
		Host.Near(new Vector3(1, 0, 0), scene.playerMesh.transform.forward);
		// Running 1.9 s and then 0.2 s brackets a two-second window: the cameras are still swapped
		// before it and restored after it, with the player facing forward again.
		Engine.Run(1.9f);
		Assert.False(scene.collision.cam1.enabled);
		Engine.Run(0.2f);
		Assert.True(scene.collision.cam1.enabled && scene.player.GetComponent<Gorrila>().enabled && scene.hintButton.activeSelf);
		Host.Near(Vector3.forward, scene.playerMesh.transform.forward);
	}

	[Fact]
	public void MeetingEveryObjectiveCompletesTheLevel () {
		GamePlayScene scene = Host.Scene(4);
		Host.Press(scene.playButton);
		Host.Hit(scene.playerMesh, scene.Animal("deer", Vector3.zero));
		Engine.Step();
		// After the deer alone no scene is requested. The fox kill on the next step completes the
		// level and earns 25.
		Assert.Null(Application.loadedLevelName);
		Host.Hit(scene.playerMesh, scene.Animal("fox", Vector3.zero));
		Engine.Step();
		Assert.Equal("Game Over", Application.loadedLevelName);
		Assert.Equal("LevelComplete", PlayerPrefs.GetString("GameOver"));
		Assert.Equal(25, PlayerPrefs.GetInt("Earning"));
	}

	[Fact]
	public void ShieldShootsOneBulletWhoseHitEndsTheGame () {
		GamePlayScene scene = Host.Scene(2);
		GameObject hunter = GamePlayScene.Make("Hunter", null, "hunt");
		GameObject shield = GamePlayScene.Make("Shield", hunter.transform, "sheild");
		GamePlayScene.Make("Muzzle", shield.transform);
		Host.Hit(scene.playerMesh, shield);
		// Two hits on the shield still produce exactly one AS_Bullet clone.
		Host.Hit(scene.playerMesh, shield);
		Assert.Single(GameObject.FindGameObjectsWithTag("Bullet"), b => b.name == "AS_Bullet(Clone)");
		GameObject bullet = GameObject.Find("AS_Bullet(Clone)");
		Assert.False(bullet.GetComponentInChildren<Camera>().enabled);
		// The bullet's camera switches on only after a short delay, and the jump button is hidden
		// by then.
		Engine.Run(0.1f);
		Assert.True(bullet.GetComponentInChildren<Camera>().enabled);
		Assert.False(scene.jumpButton.activeSelf);
		Host.Hit(scene.playerMesh, bullet);
		// Game over, with result "over", is requested within 0.2 s of the bullet hit.
		Engine.Run(0.2f);
		Assert.Equal("Game Over", Application.loadedLevelName);
		Assert.Equal("over", PlayerPrefs.GetString("GameOver"));
	}
}
