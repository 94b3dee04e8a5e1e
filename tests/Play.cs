using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program as a fresh install and types commands into it.</summary>
public static class Play
{
	static StringWriter output;

	public static string Start(params string[] commands)
	{
		PlayerPrefs.DeleteAll();
		Input.Clear();
		Time.timeScale = 1;
		PlayerLoop.quit = false;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		health.can = 100;
		damageholder.sure = 0;
		UnityEngine.Random.seed = 1;
		output = new StringWriter();
		Console.SetOut(output);
		Host.Boot();
		return Then(commands);
	}

	/// <summary>What was printed since the last call, the commands' output last.</summary>
	public static string Then(params string[] commands)
	{
		foreach (string command in commands)
		{
			Host.Do(command);
		}
		string said = output.ToString();
		output.GetStringBuilder().Clear();
		return said;
	}

	/// <summary>A fresh install that taps startWar and waits until the arena has loaded.</summary>
	public static string Arena(params string[] commands)
	{
		Assert.Matches("\nscene [234]\n", Start("tap startWar", "wait 2.1"));
		return Then(commands);
	}

	public static GameObject Find(string name)
	{
		return PlayerLoop.objects.Find(g => g.name == name);
	}

	/// <summary>The first enabled script of that type on an active object.</summary>
	public static T Script<T>() where T : MonoBehaviour
	{
		return (T)PlayerLoop.Scripts().Find(b => b is T);
	}

	/// <summary>Stops the spawners and the lone enemies, for tests of one thing at a time.</summary>
	public static void Calm()
	{
		foreach (string name in new string[] { "bocekSpawn", "zombiSpawn", "kartalSpawn", "SimpleEnemyAI", "yapayZeki" })
		{
			Find(name).SetActive(false);
		}
	}
}
