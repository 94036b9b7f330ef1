/*
 * These tests check that the objective icons are built from the saved level, updated by kills and
 * turned into a level-complete result. They also check how the play and help buttons show and hide
 * the objectives dialog and the joystick.
 */
using UnityEngine;
using Xunit;

public class ObjectivesTests {
	static string Text (GameObject icon) {
		return icon.GetComponentInChildren<TextMesh>().text;
	}

	[Fact]
	public void LevelObjectivesAreShownCountedAndCompleted () {
		GamePlayScene scene = Host.Scene(5);
		Objectives o = scene.objectives;
		JoyStick joyStick = scene.joyStick.GetComponent<JoyStick>();
		Assert.False(joyStick.joystickEnabled);
		GameObject[] icons = { o.hipoObjective, o.deerObjective, o.zebraObjective };
		for (int i = 0; i < 3; i++) {
			Assert.True(icons[i].activeSelf);
			// The icons are laid out left to right at x = 1, 2, 3 in list order.
			Assert.Equal(i + 1, icons[i].transform.position.x);
			Assert.Equal("x1", Text(icons[i]));
		}
		Assert.False(o.lionObjective.activeSelf);
		Host.Press(scene.playButton);
		Assert.False(scene.objectivesDialog.activeSelf);
		Assert.True(o.gameTimer.activeSelf && scene.helpButton.activeSelf && joyStick.joystickEnabled);
		// While the pause dialog is open, pressing help must not reopen the objectives.
		scene.pauseDialog.SetActive(true);
		Host.Press(scene.helpButton);
		Assert.False(scene.objectivesDialog.activeSelf);
		scene.pauseDialog.SetActive(false);
		// Two hippos and a lion leave hipo at 1/1: a kind that is already met stops counting, and
		// the lion is not on level 5's list.
		Host.Hit(scene.playerMesh, scene.Animal("hipo", Vector3.zero));
		Host.Hit(scene.playerMesh, scene.Animal("hipo", Vector3.zero));
		Host.Hit(scene.playerMesh, scene.Animal("lion", Vector3.zero));
		Engine.Step();
		Host.Press(scene.helpButton);
		Assert.True(scene.objectivesDialog.activeSelf);
		Assert.False(joyStick.joystickEnabled);
		Assert.Equal(new[] { "1/1", "0/1", "0/1" }, System.Array.ConvertAll(icons, Text));
		Assert.False(o.lionObjective.activeSelf);
		Host.Hit(scene.playerMesh, scene.Animal("deer", Vector3.zero));
		Host.Hit(scene.playerMesh, scene.Animal("zebra", Vector3.zero));
		// The load request is not made straight away; it comes on the next step after the last
		// objective is met.
		Assert.Null(Application.loadedLevelName);
		Engine.Step();
		Assert.Equal("Game Over", Application.loadedLevelName);
		Assert.Equal("LevelComplete", PlayerPrefs.GetString("GameOver"));
		Assert.Equal(scene.scoreText.GetComponent<ScoreScript>().score, PlayerPrefs.GetInt("Earning"));
		// Level 1 has a single hunter icon at x = 1 that asks for three kills.
		o = Host.Scene(1).objectives;
		Assert.Equal(1, o.HunterObjective.transform.position.x);
		Assert.Equal("x3", Text(o.HunterObjective));
	}

	[Fact]
	public void LevelZeroStartsPlayAtOnceAndAsksForNoScene () {
		// On level 0 the objectives dialog and help button stay hidden and the joystick is on
		// without any play press.
		GamePlayScene scene = Host.Scene(0);
		Engine.Run(1);
		Assert.False(scene.objectivesDialog.activeSelf);
		Assert.False(scene.helpButton.activeSelf);
		Assert.True(scene.joyStick.GetComponent<JoyStick>().joystickEnabled);
		Assert.Null(Application.loadedLevelName);
	}
}
