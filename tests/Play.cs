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

	/// <summary>What the commands printed.</summary>
	public static string Then(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string command in commands)
		{
			Host.Do(command);
		}
		return output.ToString();
	}

	public static GameObject Find(string name)
	{
		return PlayerLoop.objects.Find(g => g.name == name);
	}
}
