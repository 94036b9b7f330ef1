using UnityEngine;

public class Timer : MonoBehaviour
{
	//=====Private Variables and Declartion
	private float timeDelay;	private double start = -1;
	private double startTime = -1;	private double seconds = -1;   //Current Time
	private double start_paused_seconds = -1;    //starting paused time
	private double paused_seconds = -1;    //total paused_time
	//=====Public Variables and Declaration
	public bool isStarted = false;
	public bool isPaused = false;

	public void reset ()
	{
		isStarted = false;
		start_paused_seconds = 0f;
		paused_seconds = 0f;
		isPaused = false;
		start = Time.timeSinceLevelLoad;
		startTime = 0f;
	}

	public void Stop ()
	{
		reset ();
		isPaused = false;
		isStarted = false;
	}

	/// <summary>
	/// Does nothing while already started; call Stop first to restart.
	/// </summary>
	public void StartTimer ()
	{
		if (isStarted) {
			return;
		}
		reset ();
		startTime = 0f;
		start = Time.timeSinceLevelLoad;
		isStarted = true;
		isPaused = false;
	}

	public void pause ()
	{
		start_paused_seconds = Time.timeSinceLevelLoad;
		isPaused = true;
	}

	public void resume ()
	{
		isPaused = false;
		// Adds each paused span, e.g. paused at 10 and resumed at 13 adds 3.
		paused_seconds = paused_seconds + Time.timeSinceLevelLoad - start_paused_seconds;
	}

	public void SetTimeDuration (float t)
	{
		timeDelay = t;
	}

	/*
	 * This method will increment the time by given amount.
	 */

	public void Increment (float t)
	{
		// Moving start later shortens elapsed time; a start past now resets instead.
		start = start + t;

		//Overflow of time
		if (start > Time.timeSinceLevelLoad) {
			reset ();
		}
	}

	public void Decrement (float t)
	{
		start = start - t;

		//Negative of time
		if (start < 0) {
			reset ();
		}
	}

	/**
	 * Return elasp timer in seconds.
	 */

	public int GetElapsedTime ()
	{
		if (!isPaused && isStarted) {
			// Elapsed is now minus start minus paused time, e.g. 20 - 5 - 3 = 12.
			seconds = (Time.timeSinceLevelLoad - start - paused_seconds);
			return (int)seconds;
		}
		// Paused or not started returns the last reading, -1 before any.
		return (int)seconds;
	}

	/*
	 * This method return elapsed time in float
	 */

	public float GetElapsedSeconds ()
	{
		if (!isPaused && isStarted) {
			seconds = (Time.timeSinceLevelLoad - start - paused_seconds);
			return (float)seconds;
		}
		return (float)seconds;
	}

	public bool Toggle ()
	{
		if (!isPaused && isStarted) {
			seconds = (Time.timeSinceLevelLoad - start - paused_seconds);
			// Returns true at most once per timeDelay seconds of elapsed time.
			if (seconds - startTime >= timeDelay) {
				startTime = seconds;
				return true;
			} else {
				return false;
			}
		} else {
			return false;
		}
	}
}
