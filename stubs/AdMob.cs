// Stand-in for the AdMob ad plug-in: no ads are fetched or shown. It prints what it would show and
// keeps whether a banner is up and an interstitial has loaded.
using UnityEngine;

public enum AdMobBanner { SmartBanner }

public enum AdMobLocation { BottomCenter }

public static class AdMob
{
	public static bool bannerShown, interstitialLoaded;

	public static void createBanner(string androidUnitId, string iosUnitId, AdMobBanner type, AdMobLocation location)
	{
		bannerShown = true;
		System.Console.WriteLine("banner shown");
	}

	public static void destroyBanner()
	{
		bannerShown = false;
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
