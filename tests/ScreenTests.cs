/*
 * These tests check the splash and intro screens: the analytics view they send and the timing of
 * their scene-load requests. Test parallelization is turned off for the assembly, because the
 * engine, the prefs and the loaded-level state are static and shared by every test.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScreenTests {
	[Fact]
	public void SplashSendsItsViewAndAsksForSceneOneAfterOneAndAHalfSeconds () {
		Engine.Reset();
		new GameObject("Splash").AddComponent<SplashScreenScript>();
		Engine.Step();
		// The splash reports its view on the first step.
		Assert.Equal(new[] { GameAnalytics_Views.GameSplashScreen }, GoogleAnalytics.instance.viewsSent);
		Engine.Run(1.45f);
		// loadedLevel is still -1 at 1.45 s, and scene 1 is requested by 1.55 s.
		Assert.Equal(-1, Application.loadedLevel);
		Engine.Run(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}
}

public class IntroTests {
	[Fact]
	public void SkipShowsLoadingAndAsksForGamePlay () {
		Engine.Reset();
		GameObject loading = new GameObject("Loading");
		loading.SetActive(false);
		// Skip is given the loading object, which it shows when pressed just before requesting
		// GamePlay.
		new GameObject("Skip").AddComponent<Skip_Text>().loading = loading;
		Host.Press(GameObject.Find("Skip"));
		Assert.True(loading.activeSelf);
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void IntroPlaysTheTigerThenAsksForGamePlayWhenItStops () {
		Engine.Reset();
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		AudioSource audio = camera.AddComponent<AudioSource>();
		GameObject tiger = new GameObject("Tiger");
		tiger.AddComponent<Animation>()["Idle"].wrapMode = WrapMode.Loop;
		tiger.animation.Play("Idle");
		ViewScene view = new GameObject("View").AddComponent<ViewScene>();
		view.Tiger = tiger;
		view.pantherSound = new AudioClip();
		Engine.Step();
		// The tiger idles until about 5 s and then plays Jump_Attack2. The panther sound plays
		// only once Hiss2 starts about a second later, and GamePlay is requested a second after
		// that.
		Engine.Run(4.9f);
		Assert.True(tiger.animation.IsPlaying("Idle"));
		Engine.Run(0.2f);
		Assert.True(tiger.animation.IsPlaying("Jump_Attack2"));
		Assert.Empty(audio.played);
		Engine.Run(1);
		Assert.True(tiger.animation.IsPlaying("Hiss2"));
		Assert.Equal(new[] { view.pantherSound }, audio.played);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(1);
		Assert.Equal("GamePlay", Application.loadedLevelName);
	}
}
