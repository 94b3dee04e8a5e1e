/*
 * Plays the arena scene through Play's scripted steps (wait, press, release, click, tap, axis,
 * show) and checks the printed output and game state. That state includes HUD labels, the ammo
 * count, sounds, score and kills, and where enemies stand. Output from Then is text, and "show"
 * adds each drawn label, box and grid with its rectangle, then the buttons and the named objects
 * with positions. Weapon upgrades are set through PlayerPrefs after the first frame and before
 * startWar, so the arena reads them when it loads.
 */
using UnityEngine;
using Xunit;

public class ArenaTests
{
	/// <summary>
	/// The text after this prefix is rounds loaded, then rounds in reserve. For the pistol it goes
	/// 10/120, then 4/120 after six shots, then 10/110 once the reload has taken ten rounds.
	/// </summary>
	const string Ammo = "label 412,620,200,50 ";

	/// <summary>
	/// Keeps only boxes that are 15 wide and 1 high, or 1 wide and 15 high. These are the four
	/// crosshair boxes, so two screens can be compared on those alone.
	/// </summary>
	static string Crosshair(string shown)
	{
		return string.Join("\n", System.Text.RegularExpressions.Regex.Matches(shown, "box \\S+,(15,1|1,15) "));
	}

	/// <summary>
	/// Each press is held 0.1 s and then released for 0.1 s, so n presses take 0.2 n seconds of
	/// game time. The output of every step is concatenated and returned.
	/// </summary>
	static string Fire(int presses)
	{
		string said = "";
		for (int i = 0; i < presses; i++)
		{
			said += Play.Then("press Fire1", "wait 0.1", "release Fire1", "wait 0.1");
		}
		return said;
	}

	[Fact]
	public void ArenaShowsItsHudAndButtons()
	{
		string shown = Play.Arena("wait 1.5", "show");
		// The last label reads 150. The later tests show the second label counting score (125 per
		// bug), the third counting kills, and the first rising to 2 with the next wave.
		Assert.Contains("label 565,45,60,30 1\nlabel 644,45,60,30 0\nlabel 732,45,60,30 0\nlabel 127,33,60,30 150\n", shown);
		// Split yields one piece more than there are matches, hence the minus one: eleven hearts.
		Assert.Equal(11, shown.Split("heart").Length - 1);
		Assert.Contains(Ammo + "10/120", shown);
		Assert.Contains("grid 352,683,320,75 0", shown);
		Assert.Equal(4, Crosshair(shown).Split("box").Length - 1);
		Assert.Contains("buttons: pause shopBullet shopHealth\n", shown);
	}

	[Fact]
	public void PistolKillsABugWithSixShotsAndReloads()
	{
		Play.Arena("wait 5");
		Assert.Contains("bocek(Clone) at", Play.Then("show"));
		string said = Fire(6) + Play.Then("show");
		Assert.Contains("sound olme", said);
		// After six shots the bug dies: score 125, kills 1.
		Assert.Contains("label 644,45,60,30 125\nlabel 732,45,60,30 1\n", said);
		Assert.Contains(Ammo + "4/120", said);
		Fire(4);
		Assert.Contains(Ammo + "0/120", Play.Then("show"));
		// 2.4 s covers the reload, which refills ten rounds from the reserve.
		Assert.Contains(Ammo + "10/110", Play.Then("wait 2.4", "show"));
	}

	[Fact]
	public void WeaponsReadTheirUpgradeLevels()
	{
		Play.Start("wait 0.02");
		PlayerPrefs.SetInt("silah 1 damage level", 3);
		PlayerPrefs.SetInt("silah 1 capacity level", 2);
		Play.Then("tap startWar", "wait 7");
		Assert.Contains(Ammo + "10/150", Play.Then("show"));
		// Damage level 3 kills the bug in two shots instead of six, and capacity level 2 raised
		// the reserve from 120 to 150.
		Assert.Contains("sound olme", Fire(2));
	}

	[Fact]
	public void AutomaticWeaponsFireWhileHeldAtTheirRate()
	{
		Play.Arena("wait 1.6");
		// A click at y 720 falls in the grid drawn at 352,683,320,75. Its x chooses the weapon,
		// and 450 is the otomatik.
		Assert.Contains(Ammo + "20/90", Play.Then("click 450 720", "wait 1.6", "show"));
		// One second of held fire uses 4 rounds with this weapon and the next, and 5 with the
		// third (30 to 25).
		Assert.Contains(Ammo + "16/90", Play.Then("press Fire1", "wait 1", "release Fire1", "show"));
		Assert.Contains(Ammo + "20/90", Play.Then("click 576 720", "wait 0.1", "show"));
		Assert.Contains(Ammo + "16/90", Play.Then("press Fire1", "wait 1", "release Fire1", "show"));
		Assert.Contains(Ammo + "30/60", Play.Then("click 640 720", "wait 1.6", "show"));
		Assert.Contains(Ammo + "25/60", Play.Then("press Fire1", "wait 1", "release Fire1", "show"));
	}

	[Fact]
	public void AutomaticWeaponReloadsFromAShortReserveThenClicksEmpty()
	{
		Play.Start("wait 0.02");
		PlayerPrefs.SetInt("silah 2 rate level", 6);
		PlayerPrefs.SetInt("silah 2 capacity level", 0);
		Play.Then("tap startWar", "wait 2.1");
		Play.Calm();
		// With rate level 6 and capacity level 0, holding fire for 6.6 s empties the reserve
		// through its reloads.
		Play.Then("click 450 720", "press Fire1", "wait 6.6");
		Assert.Contains(Ammo + "10/0", Play.Then("show"));
		string said = Play.Then("wait 1.5", "show");
		Assert.Contains(Ammo + "0/0", said);
		Assert.Contains("sound _emtySes", said);
		// With nothing left to load, the empty sound plays and no reload does.
		Assert.DoesNotContain("sound _reloadSes", said);
	}

	[Fact]
	public void BazookaRocketBlastsTheEnemyInFront()
	{
		Play.Arena("click 512 720", "wait 5");
		Assert.Contains(Ammo + "10/0", Play.Then("show"));
		Assert.Contains("_rocket(Clone) at", Play.Then("press Fire1", "wait 0.1", "release Fire1", "show"));
		string said = Play.Then("wait 0.5", "show");
		Assert.Contains("sound olme", said);
		// A score label other than 0 shows the rocket's kill was scored.
		Assert.DoesNotContain("label 644,45,60,30 0\n", said);
		Assert.Contains(Ammo + "9/0", said);
		Assert.DoesNotContain("_rocket(Clone)", Play.Then("wait 2", "show"));
		// The shop adds two rockets to the reserve.
		Assert.Contains(Ammo + "9/2", Play.Then("tap shopBullet", "wait 0.02", "show"));
		// A rocket that meets its shooter does not blow.
		Play.Then("press Fire1", "wait 0.02", "release Fire1");
		GameObject rocket = Play.Find("_rocket(Clone)");
		// Zeroing the velocity keeps the rocket at the origin for the next frame.
		rocket.GetComponent<Rigidbody>().velocity = Vector3.zero;
		rocket.transform.position = Vector3.zero;
		Play.Then("wait 0.02");
		Assert.False(rocket.GetComponent<bozukaMermi2>().obje.activeSelf);
	}

	[Fact]
	public void GridSelectsTheWeaponAndKeysOnlyWhileHeld()
	{
		Play.Arena("click 450 720", "wait 0.02");
		Assert.True(Play.Find("otomatik").activeSelf);
		Assert.False(Play.Find("tabanca").activeSelf);
		// Holding Alpha5 overrides the grid choice only while the key is down. On release the
		// grid's weapon returns.
		Play.Then("press Alpha5", "wait 0.1");
		Assert.True(Play.Find("uziGun").activeSelf);
		Assert.False(Play.Find("otomatik").activeSelf);
		Play.Then("release Alpha5", "wait 0.1");
		Assert.True(Play.Find("otomatik").activeSelf);
		Assert.False(Play.Find("uziGun").activeSelf);
		Play.Then("click 600 720", "wait 0.02");
		Assert.True(Play.Find("lazer").activeSelf);
	}

	[Fact]
	public void CrosshairOpensWhileFiringOrMovingAndEasesBack()
	{
		// The crosshair's left box at rest. While firing it sits further left, at 46x.
		const string Left = "box 477,383.5,15,1 ";
		Play.Arena("wait 4");
		Assert.Contains(Left, Play.Then("show"));
		string firing = Play.Then("press Fire1", "wait 0.5", "show");
		Assert.DoesNotContain(Left, firing);
		Assert.Matches("box 46\\d(\\.\\d+)?,383.5,15,1 ", firing);
		Assert.Contains(Left, Play.Then("release Fire1", "wait 4", "show"));
		Assert.DoesNotContain(Left, Play.Then("axis Vertical 1", "wait 0.5", "show"));
		string paused = Crosshair(Play.Then("tap pause", "wait 0.1", "show"));
		// While paused the crosshair stays as it was, even though the axis returns to 0.
		Assert.Equal(paused, Crosshair(Play.Then("axis Vertical 0", "wait 1", "show")));
	}

	[Fact]
	public void EnemiesChaseHurtHopAndDieWithTheirScore()
	{
		string said = Play.Arena("wait 11", "show");
		Assert.Contains("isaret at", said);
		Assert.Contains("sound _pain", said);
		Assert.True(health.can < 100);
		bocukAI bug = Play.Script<bocukAI>();
		zombiAI zombie = Play.Script<zombiAI>();
		kartalAI eagle = Play.Script<kartalAI>();
		// The bug halts near z 2, facing -z and on the ground, while the zombie is in the air.
		Assert.InRange(bug.transform.position.z, 1.9f, 2.01f);
		Assert.Equal(-1, (bug.transform.rotation * Vector3.forward).z, 3);
		Assert.Equal(0, bug.transform.position.y);
		Assert.True(zombie.transform.position.y > 0.3f);

		Transform part = bug.GetComponentsInChildren<Transform>()[1];
		// Five damage does not kill the bug; the seventh point does, worth 125. The eagle dies at
		// 3 for 350 more, and the zombie at 8 for 230 more.
		bug.collider.SendMessageUpwards("Damage", 5);
		Assert.Equal(0, gameManager.score);
		bug.collider.SendMessageUpwards("Damage", 1);
		bug.collider.SendMessageUpwards("Damage", 1);
		Assert.Equal(125, gameManager.score);
		Assert.Contains("sound olme", Play.Then());
		// On death the bug's child part is detached from it.
		Assert.True(part.parent == null);

		eagle.collider.SendMessageUpwards("Damage", 2);
		Assert.Equal(125, gameManager.score);
		eagle.collider.SendMessageUpwards("Damage", 1);
		Assert.Equal(475, gameManager.score);
		Assert.True(eagle._anim.GetComponent<Rigidbody>());

		zombie.collider.SendMessageUpwards("Damage", 7);
		Assert.Equal(475, gameManager.score);
		zombie.collider.SendMessageUpwards("Damage", 1);
		Assert.Equal(705, gameManager.score);
		Assert.Equal(3, gameManager.kill);
		Assert.Contains("olmeAnimasyon at", Play.Then("wait 0.02", "show"));
		// Assert.False on a Unity object passes once it has been destroyed, as Unity objects
		// compare false then.
		Assert.False(zombie._anim);
		Play.Then("wait 1");
		Assert.False(zombie);
		Assert.False(bug);
		Assert.False(part);
	}

	[Fact]
	public void SimpleEnemyChasesThenBreaksApartAfterFiveHits()
	{
		Play.Arena("wait 13");
		SimpleEnemyAI simple = Play.Script<SimpleEnemyAI>();
		Assert.InRange(simple.transform.position.z, 2, 3);
		Transform part = simple.GetComponentsInChildren<Transform>()[1];
		for (int i = 0; i < 4; i++)
		{
			simple.collider.SendMessageUpwards("Damage", 9);
		}
		// Four hits of 9 leave the parts attached; the fifth breaks them off.
		Assert.True(part.parent == simple.transform);
		simple.collider.SendMessageUpwards("Damage", 9);
		Assert.True(part.parent == null);
		Assert.DoesNotContain("Exception", Play.Then("wait 1.1"));
		Assert.False(simple);
		Assert.False(part);
	}

	[Fact]
	public void SoldierSightsThePlayerThenFollowsWithItsMuzzleShowing()
	{
		Play.Start();
		PlayerLoop.LoadLevel(2);
		Play.Then("wait 0.04");
		yapayZeki soldier = Play.Script<yapayZeki>();
		// The muzzle starts hidden and appears within the next 0.1 s.
		Assert.False(soldier.muzzle.enabled);
		Assert.Contains("muzzle at", Play.Then("wait 0.1", "show"));
		Assert.True(soldier.transform.position.x < 12);
		Assert.True(soldier._nav.velocity.magnitude > 3);
	}

	[Fact]
	public void WavesGrowOnceABugWaveIsOut()
	{
		Play.Start();
		PlayerLoop.LoadLevel(2);
		Play.Script<bocekSpawn>()._count = 1;
		Play.Script<zombiSpawn>()._count = 1;
		Play.Script<kartalSpawn>()._count = 1;
		Play.Then("wait 8.02");
		// With one of each enemy per wave, a zombie is at 0,0,34 by 8.02 s.
		Assert.Contains("zombi(Clone) at 0,0,34 ", Play.Then("show"));
		string said = Play.Then("wait 0.98", "show");
		Assert.Contains("label 565,45,60,30 2\n", said);
		// Once the single bug is out, the wave label reads 2 and the counts grow to 4 bugs and 2
		// zombies, while the eagle count is set to -1.
		Assert.Equal(4, Play.Script<bocekSpawn>()._count);
		Assert.Equal(2, Play.Script<zombiSpawn>()._count);
		Assert.Equal(-1, Play.Script<kartalSpawn>()._count);
		Assert.Single(PlayerLoop.objects.FindAll(g => g.name == "bocek(Clone)"));

		// Wave 3 begins at 12 s while the zombies wait: their interval goes from 13 s to 12 s.
		Play.Find("damageholder").SetActive(false);
		Play.Script<zombiSpawn>()._count = 0;
		Play.Script<bocekSpawn>()._count = 1;
		Play.Then("wait 24");
		// Two zombies at 24 s later, and a third 1.5 s after that.
		Assert.Equal(2, PlayerLoop.objects.FindAll(g => g.name == "zombi(Clone)").Count);
		Play.Then("wait 1.5");
		Assert.Equal(3, PlayerLoop.objects.FindAll(g => g.name == "zombi(Clone)").Count);
	}

	[Fact]
	public void PlayerFallsAtZeroHealthAndTheGameOverLoads()
	{
		string said = Play.Arena("wait 20", "show");
		int hearts = said.Split("heart").Length - 1;
		// Enemies have taken some hearts, but not all.
		Assert.InRange(hearts, 2, 10);
		said = Play.Then("wait 10.5", "show");
		Assert.Equal(0, Play.Find("Player").GetComponent<CharacterController>().height);
		// At zero health the controller's height drops to 0, and the _fall alpha is partway up.
		Assert.Matches("_fall a=0\\.[1-9]", said);
		Assert.Contains("scene 1\n", Play.Then("wait 2"));
		// The level loaded afterwards starts with health above 99 again.
		Assert.True(health.can > 99);
	}
}
