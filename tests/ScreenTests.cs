using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScreenTests {
	[Fact]
	public void SplashSendsItsViewAndAsksForSceneOneAfterOneAndAHalfSeconds () {
		Engine.Reset();
		new GameObject("Splash").AddComponent<SplashScreenScript>();
		Engine.Step();
		Assert.Equal(new[] { GameAnalytics_Views.GameSplashScreen }, GoogleAnalytics.instance.viewsSent);
		Engine.Run(1.45f);
		Assert.Equal(-1, Application.loadedLevel);
		Engine.Run(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}
}
