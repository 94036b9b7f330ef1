// A stand-in for the analytics service, written from the scripts' own calls: it logs each view and
// keeps the views sent. Nothing leaves this machine. It is not the service.
using System.Collections.Generic;
using UnityEngine;

public enum GameAnalytics_Views { GameSplashScreen }

public class GoogleAnalytics {
	public static readonly GoogleAnalytics instance = new GoogleAnalytics();
	public readonly List<GameAnalytics_Views> viewsSent = new List<GameAnalytics_Views>();

	public void SendlogForView (GameAnalytics_Views view) {
		Debug.Log("analytics view: " + view);
		viewsSent.Add(view);
	}
}
