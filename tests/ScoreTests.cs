/*
 * These tests check that kills add per-kind points to the total and flash text. They also check
 * GameConstants: Reset, DisableAds saving to prefs, and the rule for disabling the restore button.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScoreTests {
	[Fact]
	public void EachKillAddsItsKindsPointsAndFlashesThem () {
		GamePlayScene scene = Host.Scene(9);
		TextMesh total = scene.scoreText.GetComponent<TextMesh>(), flash = scene.flashText.GetComponent<TextMesh>();
		// A zebra adds 10 and a hippo adds 35, so the total is 10 + 35 = 45. The flash text shows
		// only the last kill's points, and a rabbit adds nothing and leaves the flash unchanged.
		Host.Hit(scene.playerMesh, scene.Animal("zebra", Vector3.zero));
		Assert.Equal("10", total.text);
		Assert.Equal("10", flash.text);
		Host.Hit(scene.playerMesh, scene.Animal("hipo", Vector3.zero));
		Assert.Equal("45", total.text);
		Assert.Equal("35", flash.text);
		Assert.Equal(45, PlayerPrefs.GetInt("scoreValue"));
		Host.Hit(scene.playerMesh, scene.Animal("rabbit", Vector3.zero));
		Assert.Equal("45", total.text);
		Assert.Equal("35", flash.text);
	}

	[Fact]
	public void GameConstantsResetDisableAdsAndRestoreButton () {
		Engine.Reset();
		string file = Path.GetTempFileName();
		// Pointing PLAYERPREFS at a temporary file lets the test read back the removeads entry
		// that DisableAds writes, stored as a tab-separated line.
		Environment.SetEnvironmentVariable("PLAYERPREFS", file);
		GameConstants.levelNo = 4;
		GameConstants.totalCash = 70;
		GameConstants.totalCoins = 9;
		GameConstants.isGameOver = GameConstants.isGamePaused = GameConstants.isCrashed = GameConstants.isMissionFailed = true;
		GameConstants.Reset();
		// Reset keeps the level and the cash but clears the coins and all four flags.
		Assert.Equal(new object[] { 4, 70, 0, false, false, false, false }, new object[] { GameConstants.levelNo, GameConstants.totalCash, GameConstants.totalCoins, GameConstants.isGameOver, GameConstants.isGamePaused, GameConstants.isCrashed, GameConstants.isMissionFailed });
		GameConstants.DisableAds();
		Environment.SetEnvironmentVariable("PLAYERPREFS", null);
		Assert.Contains("removeads\t1", File.ReadAllText(file));
		Assert.False(GameConstants.isAdsEnabled);
		// The restore button stays enabled with removeads alone. It is disabled once unlocked is
		// also 1, and enabled again when removeads goes back to 0.
		Assert.False(GameConstants.isRestoreButtonDisabled());
		PlayerPrefs.SetInt("unlocked", 1);
		Assert.True(GameConstants.isRestoreButtonDisabled());
		PlayerPrefs.SetInt("removeads", 0);
		Assert.False(GameConstants.isRestoreButtonDisabled());
	}
}
