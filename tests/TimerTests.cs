/*
 * The Timer tests check that Toggle returns true once each time the 2 s duration passes, and that
 * paused time is left out of the elapsed time. They also check that Increment(1) takes one second
 * off the elapsed seconds, here from 4 to 3.
 */
using UnityEngine;
using Xunit;

public class TimerTests {
	[Fact]
	public void ElapsedLeavesOutPausedTimeAndToggleFiresOncePerDuration () {
		Engine.Reset();
		Timer timer = new GameObject("Timer").AddComponent<Timer>();
		timer.StartTimer();
		timer.SetTimeDuration(2);
		Engine.Run(1);
		Assert.False(timer.Toggle());
		Engine.Run(1);
		Assert.True(timer.Toggle());
		Assert.False(timer.Toggle());
		timer.pause();
		Engine.Run(3);
		Assert.Equal(2, timer.GetElapsedTime());
		timer.resume();
		Engine.Run(2);
		Assert.Equal(4, timer.GetElapsedSeconds(), 2);
		Assert.True(timer.Toggle());
		timer.Increment(1);
		Assert.Equal(3, timer.GetElapsedSeconds(), 2);
	}
}
