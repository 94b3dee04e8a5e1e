// Stand-in for the AdMob ad plug-in: no ads are fetched or shown. It prints what it would show; an
// interstitial loads as soon as it is requested.
using UnityEngine;

public enum AdMobBanner { SmartBanner }

public enum AdMobLocation { BottomCenter }

public static class AdMob
{
	static bool interstitialLoaded;

	public static void createBanner(string androidUnitId, string iosUnitId, AdMobBanner type, AdMobLocation location)
	{
		System.Console.WriteLine("banner shown");
	}

	public static void destroyBanner()
	{
		System.Console.WriteLine("banner hidden");
	}

	public static void requestInterstital(string androidUnitId, string iosUnitId)
	{
		interstitialLoaded = true;
	}

	public static bool isInterstitalReady()
	{
		return interstitialLoaded;
	}

	public static void displayInterstital()
	{
		interstitialLoaded = false;
		System.Console.WriteLine("interstitial shown");
	}
}
