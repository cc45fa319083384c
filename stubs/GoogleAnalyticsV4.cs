// Stand-in for the Google Analytics plug-in (GoogleAnalyticsV4, EventHitBuilder): no hit is sent; each
// screen and event is printed.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public void LogScreen(string title) { print("Analytics screen: " + title); }
	public void LogEvent(EventHitBuilder builder) { print("Analytics event: " + builder.category + " / " + builder.action); }
}

public class EventHitBuilder
{
	internal string category, action;

	public EventHitBuilder SetEventCategory(string eventCategory)
	{
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction(string eventAction)
	{
		action = eventAction;
		return this;
	}
}
