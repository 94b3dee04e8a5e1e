/*
 * Checks the main menu scene (0) from a fresh install. The tests cover first-launch seeding of
 * PlayerPrefs, character cycling, the weapon upgrade shop, free-coin videos with and without
 * network, the fade into an arena, outside links, and the drag turntable. Values that survive a
 * PlayerLoop.LoadLevel(0) are the ones kept in PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void FirstLaunchSeedsCoinsAndLevelsOnce()
	{
		// A fresh install shows 150 coins and seeds weapon levels such as "silah 3 damage level" =
		// 3.
		Assert.Contains("para: 150", Play.Start("wait 0.1", "show"));
		Assert.Equal(3, PlayerPrefs.GetInt("silah 3 damage level"));
		Assert.Equal(2, PlayerPrefs.GetInt("silah 5 capacity level"));
		PlayerPrefs.SetInt("para", 7);
		// After the reload, the balance stays at 7, so seeding happens once and not on every load
		// of scene 0.
		PlayerLoop.LoadLevel(0);
		Assert.Contains("para: 7", Play.Then("wait 0.1", "show"));
	}

	[Fact]
	public void CharactersCycleBothWaysAndAreRemembered()
	{
		// With three characters, sagOk steps forward and wraps (0 to 1 to 2 to 0), and solOk from
		// 0 wraps back to 2.
		string shown = Play.Start("tap sagOk", "wait 0.1", "show");
		Assert.Contains("karakter1 at", shown);
		Assert.DoesNotContain("karakter0 at", shown);
		Assert.Contains("karakter0 at", Play.Then("tap sagOk", "tap sagOk", "wait 0.1", "show"));
		Assert.Contains("karakter2 at", Play.Then("tap solOk", "wait 0.1", "show"));
		// The choice is stored in "secili karakter" and survives a visit to the upgrade shop and a
		// scene reload.
		Assert.Equal(2, PlayerPrefs.GetInt("secili karakter"));
		Assert.Contains("karakter2 at", Play.Then("tap upgrade", "tap back", "wait 0.1", "show"));
		PlayerLoop.LoadLevel(0);
		Assert.Contains("karakter2 at", Play.Then("wait 0.1", "show"));
	}

	[Fact]
	public void UpgradeShopLoadsAWeaponAndSellsItsUpgrade()
	{
		// silah2 shows silahTexture1 and the silahAktif1/silahPasif1 pair, with a next cost of
		// 100.
		string shown = Play.Start("tap upgrade", "tap silah2", "wait 0.1", "show");
		Assert.DoesNotContain("karakter0 at", shown);
		Assert.Contains("nextUpgradePara: 100", shown);
		Assert.Equal("silahTexture1", Play.Find("silah").renderer.material.mainTexture.name);
		Assert.True(Play.Find("silahAktif1").activeSelf);
		Assert.False(Play.Find("silahPasif1").activeSelf);
		Assert.Equal(0.32f, Play.Find("DamageBar").transform.localScale.x);
		Assert.Equal(0.16f, Play.Find("RateBar").transform.localScale.x);

		// Buying takes 100 (150 to 50), raises the next cost to 160, moves DamageBar from 0.32 to
		// 0.48, and leaves "silah 2 rate level" at 2.
		shown = Play.Then("tap BuyUpgrade", "wait 0.1", "show");
		Assert.Contains("para: 50", shown);
		Assert.Contains("nextUpgradePara: 160", shown);
		Assert.Contains("uyariYazi: upgrade complate", shown);
		Assert.Equal(0.48f, Play.Find("DamageBar").transform.localScale.x);
		Assert.Equal(2, PlayerPrefs.GetInt("silah 2 rate level"));

		// At 50 coins, the 160 upgrade is refused with a message and the balance is unchanged.
		// startWar isn't a button inside the shop.
		shown = Play.Then("tap BuyUpgrade", "wait 0.1", "show");
		Assert.Contains("uyariYazi: enough money", shown);
		Assert.Contains("para: 50", shown);
		Assert.Contains("no button startWar", Play.Then("tap startWar"));
		Assert.Contains("karakter0 at", Play.Then("tap back", "wait 0.1", "show"));
	}

	[Fact]
	public void UpgradesStopAtSix()
	{
		Play.Start("wait 0.1");
		PlayerPrefs.SetInt("para", 1000);
		// Only damage is below 6. One purchase takes 340 (1000 to 660), reports "upgrade full"
		// with a next cost of 0, and a further tap charges nothing.
		PlayerPrefs.SetInt("silah 4 damage level", 5);
		PlayerPrefs.SetInt("silah 4 rate level", 6);
		PlayerPrefs.SetInt("silah 4 capacity level", 6);
		string shown = Play.Then("tap upgrade", "tap silah4", "tap BuyUpgrade", "wait 0.1", "show");
		Assert.Contains("para: 660", shown);
		Assert.Contains("uyariYazi: upgrade full", shown);
		Assert.Contains("nextUpgradePara: 0", shown);
		Assert.Equal(6, PlayerPrefs.GetInt("silah 4 rate level"));
		Assert.Equal(1f, Play.Find("CapacityBar").transform.localScale.x);
		Assert.Contains("para: 660", Play.Then("tap BuyUpgrade", "wait 0.1", "show"));
	}

	[Fact]
	public void FreeCoinsPayTenThenClearTheMessage()
	{
		// A played video adds 10 coins (150 to 160), and the message is cleared within five
		// seconds.
		string shown = Play.Start("tap freeCoins", "wait 0.1", "show");
		Assert.Contains("video played", shown);
		Assert.Contains("para: 160", shown);
		Assert.Contains("uyariYazi: congratulations! you won 10 coins", shown);
		Assert.Contains("uyariYazi: \n", Play.Then("wait 5", "show"));
	}

	[Fact]
	public void FreeCoinsNeedTheInternetAndGiveUpAfterTenSeconds()
	{
		Assert.Contains("uyariYazi: error: requires internet connection!", Play.Start("net off", "tap freeCoins", "wait 0.1", "show"));
		// If the network drops after the tap, the waiting message stays for about ten seconds
		// (still there at 9.9 s, the error by 10.1 s), and no coins are paid.
		Assert.Contains("uyariYazi: wait for internet connection!", Play.Then("net on", "tap freeCoins", "net off", "wait 9.9", "show"));
		string shown = Play.Then("wait 0.2", "show");
		Assert.Contains("uyariYazi: error: requires internet connection!", shown);
		Assert.Contains("para: 150", Play.Then("net on", "wait 1", "show"));
	}

	[Fact]
	public void StartWarFadesThenLoadsAnArena()
	{
		// At 1.9 s, the buttons are gone and the loading texture is nearly opaque. An arena scene
		// 2 to 4 loads by 2.02 s.
		string shown = Play.Start("tap startWar", "wait 1.9", "show");
		Assert.Contains("buttons: \n", shown);
		Assert.Contains("loadingTexture a=0.95", shown);
		Assert.Matches("^scene [234]\n", Play.Then("wait 0.12"));
	}

	[Fact]
	public void QuitEndsTheProgramAndRateAndLikeOpenTheirPages()
	{
		string shown = Play.Start("tap rate", "tap like");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.examplestudio.PixelCombat", shown);
		Assert.Contains("OpenURL https://social.example/pixelcombat", shown);
		// The test takes a false return from Host.Do as the program having ended.
		Assert.False(Host.Do("tap quit"));
	}

	[Fact]
	public void TurntableSpinsUnderADragAndSlowsToAStop()
	{
		Play.Start("wait 0.1");
		Transform character = Play.Find("karakter0").transform;
		// A touch at 10 10 leaves the character unturned, while the touch at 512 384 spins it.
		Play.Then("touch 10 10 -100", "wait 0.1");
		Assert.Equal(Quaternion.identity, character.rotation);
		Play.Then("touch 512 384 -100", "wait 1");
		Quaternion stopped = character.rotation;
		Assert.True((stopped * Vector3.forward).x > 0.1f);
		// A second later the rotation is unchanged and kaydir's rotationSpeed has decayed to
		// exactly 0.
		Play.Then("wait 1");
		Assert.Equal(stopped, character.rotation);
		Assert.Equal(0f, Play.Find("kaydir").GetComponent<kaydir>().rotationSpeed);
	}
}
