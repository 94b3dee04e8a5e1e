/*
 * End-to-end checks of the arena scene. Each test boots a fresh install through Play, loads an
 * arena, drives it with scripted waits and taps, and compares the printed output and object state
 * with expected values. Play.Start resets the shared static state (PlayerPrefs, health.can,
 * Time.timeScale), so each test starts from the same point.
 */
using UnityEngine;
using Xunit;

public class EndTests
{
	/// <summary>
	/// Start of the ammo label's output line; tests append the expected count, such as 10/140.
	/// </summary>
	const string Ammo = "label 412,620,200,50 ";

	static Transform[] CratePoints()
	{
		// Transforms of the first active kutuSpawn's spawnpoints object, as
		// GetComponentsInChildren returns them; tests move these before the first crate appears at
		// about 15 seconds.
		return Play.Script<kutuSpawn>().spawnpoints.GetComponentsInChildren<Transform>();
	}

	[Fact]
	public void CratesOnThePlayerGiveAmmoAndHealthUpTo100()
	{
		Play.Arena();
		Play.Calm();
		// The test relies on the first crate landing at this moved point, on the player.
		// Play.Start seeds Random with 1, so the choice repeats from run to run.
		CratePoints()[2].position = Vector3.zero;
		health.can = 50;
		string said = Play.Then("wait 15.1", "show");
		Assert.Contains("sound crateSound", said);
		Assert.Contains(Ammo + "10/140", said);
		Play.Then("wait 10");
		// health.can goes from 50 to about 80 after ten more seconds, then reaches exactly 100
		// after twenty-five more, so the gain stops at 100.
		Assert.Equal(80, health.can, 1);
		Play.Then("wait 25");
		Assert.Equal(100, health.can);
	}

	[Fact]
	public void CrateAwayFromThePlayerGoesAfter15Seconds()
	{
		Play.Arena();
		Play.Calm();
		foreach (Transform point in CratePoints())
		{
			// Every point is moved, so whichever one is chosen, the crate lands at 5,0,5, away
			// from the player.
			point.position = new Vector3(5, 0, 5);
		}
		Play.Then("wait 15.1");
		GameObject crate = Play.Find("kutuMermi(Clone)");
		Assert.Contains("kutuMermi(Clone) at 5,0,5", Play.Then("show"));
		Play.Then("wait 14.8");
		// Unity's bool conversion on the held reference turns false once the object is destroyed.
		// Here the crate survives until 29.9 s and is gone by 30.2 s.
		Assert.True(crate);
		Play.Then("wait 0.3");
		Assert.False(crate);
	}

	[Fact]
	public void PauseFreezesTheGameAndTheShopSellsAmmoAndHealth()
	{
		// The five-second wait lets the bocukAI object move first, so the unchanged position
		// during the pause is meaningful.
		Play.Arena("wait 5");
		Transform bug = Play.Script<bocukAI>().transform;
		Vector3 at = bug.position;
		string said = Play.Then("tap pause", "wait 2", "show");
		Assert.Contains("banner shown", said);
		Assert.Contains("buttons: resume mainMenu\n", said);
		Assert.False(Play.Find("CF-FPP").activeSelf);
		Assert.Equal(at, bug.position);
		Assert.False(Play.Find("_anim").GetComponent<Animation>().isPlaying);
		said = Play.Then("tap resume", "wait 0.5", "show");
		Assert.Contains("banner hidden", said);
		Assert.Contains("buttons: pause shopBullet shopHealth\n", said);
		Assert.NotEqual(at, bug.position);

		// From 150 coins, the two taps leave 147 while health.can is already 100. The next step
		// shows a health tap costs 5 (147 to 142) and adds 10 to health.can (80 to 90).
		said = Play.Then("tap shopBullet", "tap shopHealth", "wait 0.02", "show");
		Assert.Contains("label 127,33,60,30 147\n", said);
		Assert.Contains(Ammo + "10/140", said);
		health.can = 80;
		Assert.Contains("label 127,33,60,30 142\n", Play.Then("tap shopHealth", "wait 0.02", "show"));
		Assert.Equal(90, health.can, 1);
		health.can = 95;
		PlayerPrefs.SetInt("para", 2);
		// With a balance of 2, neither tap changes health.can, the coin label or the ammo, so
		// purchases that cost more than the balance are refused.
		said = Play.Then("tap shopHealth", "tap shopBullet", "wait 0.02", "show");
		Assert.Equal(95, health.can, 1);
		Assert.Contains("label 127,33,60,30 2\n", said);
		Assert.Contains(Ammo + "10/140", said);

		// Scene 0 loads between 1.9 and 2.1 s after mainMenu, and the timeScale frozen by the
		// pause is back to 1.
		said = Play.Then("tap pause", "tap mainMenu", "wait 1.9");
		Assert.DoesNotContain("scene 0", said);
		Assert.Contains("scene 0\n", Play.Then("wait 0.2"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void GameOverShowsTheGamePaysCoinsAndLeads()
	{
		Play.Arena("wait 1");
		// Score 1499 with 4 kills raises "para" from 150 to 152 at game over.
		gameManager.score = 1499;
		gameManager.kill = 4;
		health.can = 0;
		string said = Play.Then("wait 2.1", "show");
		Assert.Contains("scene 1\n", said);
		Assert.Contains("yazi0: 1\nyazi1: 1499\nyazi2: 4\n", said);
		Assert.Contains("banner shown", said);
		Assert.Contains("buttons: mainMenu retry\n", said);
		Assert.Equal(152, PlayerPrefs.GetInt("para"));

		// Retry loads an arena again. The second game over, with no score set, leaves the total at
		// 152.
		said = Play.Then("tap retry", "wait 2.1");
		Assert.Contains("banner hidden", said);
		Assert.Matches("scene [234]\n", said);
		health.can = 0;
		Assert.Contains("scene 1\n", Play.Then("wait 2.1"));
		Assert.Contains("scene 0\n", Play.Then("tap mainMenu", "wait 2.1"));
		Assert.Contains("para: 152", Play.Then("wait 0.1", "show"));
	}

	[Fact]
	public void InterstitialIsRequestedThenShownWhenReady()
	{
		Play.Arena();
		health.can = 0;
		// The interstitial is ready but not yet shown at 2.1 s, appears within one more second,
		// and is then no longer ready.
		Assert.DoesNotContain("interstitial shown", Play.Then("wait 2.1"));
		Assert.True(AdMob.isInterstitalReady());
		Assert.Contains("interstitial shown", Play.Then("wait 1"));
		Assert.False(AdMob.isInterstitalReady());
	}

	[Fact]
	public void GizmosMarkEverySpawnPoint()
	{
		string said = Play.Arena("gizmos");
		// Counts the red spheres by splitting on their prefix. There are nine, and the blue ones
		// sit at z = -2, 0 and 2.
		Assert.Equal(9, said.Split("sphere RGBA(1, 0, 0, 1)").Length - 1);
		Assert.Contains("sphere RGBA(1, 0, 0, 1) at 0,0,32 r=0.5\n", said);
		Assert.Contains("sphere RGBA(1, 0, 0, 1) at 0,0,36 r=0.5\n", said);
		Assert.Contains("sphere RGBA(0, 0, 1, 1) at 0,0,-2 r=0.5\nsphere RGBA(0, 0, 1, 1) at 0,0,0 r=0.5\nsphere RGBA(0, 0, 1, 1) at 0,0,2 r=0.5\n", said);
	}
}
