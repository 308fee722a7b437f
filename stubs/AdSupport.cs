// Stand-in for the ad plug-in: it serves no ads, and only prints what it was asked to do.
using UnityEngine;

public static class AdSupport
{
	public static void StartAds(string appId, bool testing)
	{
		Debug.Log("ads started for " + appId + (testing ? " (testing)" : ""));
	}

	public static void SetPosition(string horizontal, string vertical)
	{
		Debug.Log("ad banner at " + horizontal + " " + vertical);
	}
}
