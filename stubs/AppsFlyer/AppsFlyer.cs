// Stand-in for the AppsFlyer install-tracking service: prints each call; tracks nothing.
using UnityEngine;

public static class AppsFlyer
{
	public static void setAppsFlyerKey(string key)
	{
		Debug.Log("AppsFlyer key " + key);
	}

	public static void trackAppLaunch()
	{
		Debug.Log("AppsFlyer app launch");
	}

	public static void trackEvent(string eventName, string eventValue)
	{
		Debug.Log("AppsFlyer event " + eventName + " " + eventValue);
	}
}
