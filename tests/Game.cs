using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does, for a new user: no saved preferences, unpaid billing, a video
// ready. The splash always runs first, as it sets up the ads and the billing.
static class Game
{
	public static StringWriter Log;

	public static void Start(int scene, params (string key, int value)[] prefs)
	{
		PlayerPrefs.DeleteAll();
		foreach (var p in prefs) PlayerPrefs.SetInt(p.key, p.value);
		GoogleIAB.paid = false;
		Advertisement.ready = true;
		Time.timeScale = 1;
		Screen.sleepTimeout = 0;
		Ad.interstitial = null;
		Host.Quit = false;
		Console.SetOut(Log = new StringWriter());
		Host.Load(0);
		if (scene > 0) Host.Load(scene);
	}

	public static T Find<T>() where T : UnityEngine.Object { return (T)UnityEngine.Object.FindObjectOfType(typeof(T)); }
	public static bool Shown(string name) { return GameObject.Find(name); }
	public static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
	public static int Pref(string key) { return PlayerPrefs.GetInt(key, -1); }
	public static bool Printed(string line) { return Log.ToString().Contains(line); }

	// Runs frames until just before the delay, still in the scene, then just past it, in the next one.
	public static void Loads_After(float delay, int scene, int next)
	{
		Host.Wait(delay - 0.1f);
		Assert.Equal(scene, Application.loadedLevel);
		Host.Wait(0.2f);
		Assert.Equal(next, Application.loadedLevel);
	}
}
