// Stand-in for the Vungle rewarded-video plug-in: no video is fetched or played. A video is
// available once init has been called while the internet is reachable; playing it is printed.
using UnityEngine;

public static class Vungle
{
	static bool started;

	public static void init(string androidAppId, string iosAppId)
	{
		started = true;
	}

	public static bool isAdvertAvailable()
	{
		return started && Application.internetReachability != NetworkReachability.NotReachable;
	}

	public static void playAd(bool incentivized, string user)
	{
		System.Console.WriteLine("video played");
	}
}
