/*
 * Opens the store page in the browser and logs a "More Games" button-hit event to Google
 * Analytics.
 */
using UnityEngine;

public class More_Games_Click : MonoBehaviour {

    public GoogleAnalyticsV4 googleAnalytics;

	public void OnMoreGames_Click()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        googleAnalytics.LogEvent(new EventHitBuilder().SetEventCategory("Button Hit").SetEventAction("More Games"));
    }
}
