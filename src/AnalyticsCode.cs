/*
 * Logs the loaded scene's name as a Google Analytics screen view at start.
 */
using UnityEngine;

public class AnalyticsCode : MonoBehaviour {
	public GoogleAnalyticsV4 googleAnalytics;
	// Use this for initialization
	void Start () {
		googleAnalytics.LogScreen (Application.loadedLevelName);
		Debug.Log (Application.loadedLevelName);
	}
}
