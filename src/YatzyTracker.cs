// The analytics server these events were posted to is not rebuilt: events go to Debug.Log only.
using UnityEngine;

public static class YatzyTracker
{
	static string deviceDigest;
	static int session;

	public static void init()
	{
		deviceDigest = DeviceId.getDigest();
	}

	public static void startSession()
	{
		session++;
		logEvent("SESSION_START");
	}

	public static void logEvent(string e)
	{
		Debug.Log("TRACK event=" + e + "&device=" + deviceDigest + "&session=" + session);
	}
}
