// Stand-in for the Flurry analytics service, which cannot be had here: each report is written to
// the console instead of being sent.
using UnityEngine;

public static class Platform
{
	public static void FlurryLogEventMap(string eventName, string key, string value)
	{
		Debug.Log("Flurry event " + eventName + ": " + key + "=" + value);
	}

	public static void FlurryLogAchievement(string achievement, int count)
	{
		Debug.Log("Flurry achievement " + achievement + ": " + count);
	}
}
