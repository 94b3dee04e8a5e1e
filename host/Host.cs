// The start: does Unity's part. It registers the scenes, loads scene 0 and runs frames of 0.02 s
// from the commands typed on standard input, one a line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Host
{
	/// <summary>The scene's on-screen buttons, and the script object that they reach.</summary>
	public static List<GameObject> buttons = new List<GameObject>();
	/// <summary>
	/// Set by each scene's Begin to its script object; tap sends the button's name to every script
	/// on it.
	/// </summary>
	public static GameObject target;

	static int Main()
	{
		// Float parsing and the printing of vectors and numbers then use the invariant format
		// whatever the machine's locale, so 0.5 reads the same everywhere.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Boot();
		string line;
		// Stops at the end of input, or when Do returns false after quit or once PlayerLoop.quit
		// is set.
		while ((line = Console.ReadLine()) != null && Do(line))
		{
		}
		return 0;
	}

	public static void Boot()
	{
		PlayerLoop.Register(0, "menu", Scenes.Menu);
		PlayerLoop.Register(1, "oyunSonu", Scenes.GameOver);
		// Indices 2 to 4 all build the same arena, under the names arena2, arena3 and arena4.
		for (int arena = 2; arena <= 4; arena++)
		{
			PlayerLoop.Register(arena, "arena" + arena, Scenes.Arena);
		}
		PlayerLoop.LoadLevel(0);
	}

	/// <summary>Runs one command; false once the program ends.</summary>
	public static bool Do(string line)
	{
		// Repeated spaces are dropped; a command that lacks its arguments throws
		// IndexOutOfRangeException on w[1] or w[2].
		string[] w = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (w.Length == 0 ? "" : w[0])
		{
			case "wait":
				PlayerLoop.Run(Number(w[1]));
				break;
			case "tap":
				// Only an active button of that name counts, so a button under a hidden panel
				// prints no button.
				GameObject button = buttons.Find(b => b != null && b.name == w[1] && b.activeInHierarchy);
				if (button == null)
				{
					Console.WriteLine("no button " + w[1]);
				}
				else
				{
					PlayerLoop.Starts();
					target.SendMessage(w[1]);
				}
				break;
			case "press":
				Input.Press(w[1]);
				break;
			case "release":
				Input.Release(w[1]);
				break;
			case "axis":
				Input.axes[w[1]] = Number(w[2]);
				break;
			case "click":
				// The click lasts one frame: it is set, one 0.02 s frame runs, and it is cleared
				// again.
				Input.click = new Vector2(Number(w[1]), Number(w[2]));
				PlayerLoop.Frame(0.02f);
				Input.click = null;
				break;
			case "touch":
				// The touch moves only horizontally, by the third number, and lasts a single
				// frame, as a click does.
				Touch touch = new Touch { position = new Vector2(Number(w[1]), Number(w[2])), deltaPosition = new Vector2(Number(w[3]), 0), phase = TouchPhase.Moved };
				Input.touches = new Touch[] { touch };
				PlayerLoop.Frame(0.02f);
				Input.touches = new Touch[0];
				break;
			case "net":
				// Any word but off makes the network reachable again.
				Application.internetReachability = w[1] == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
				break;
			case "show":
				Show();
				break;
			case "gizmos":
				Gizmos.drawn.Clear();
				foreach (MonoBehaviour b in PlayerLoop.Scripts())
				{
					PlayerLoop.Call(b, "OnDrawGizmos", null);
				}
				Gizmos.drawn.ForEach(Console.WriteLine);
				break;
			case "quit":
				return false;
			case "":
				break;
			default:
				Console.WriteLine("unknown command " + w[0]);
				break;
		}
		// Ends the loop once the game has asked to quit, as Application.Quit does, even after an
		// ordinary command.
		return !PlayerLoop.quit;
	}

	static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	/// <summary>The last frame's GUI calls, the active texts, the objects drawn and the buttons.</summary>
	static void Show()
	{
		Console.WriteLine("scene " + PlayerLoop.scene);
		GUI.screen.ForEach(Console.WriteLine);
		foreach (GameObject g in PlayerLoop.objects)
		{
			TextMesh text = g.GetComponent<TextMesh>();
			if (text && g.activeInHierarchy)
			{
				Console.WriteLine(g.name + ": " + text.text);
			}
		}
		foreach (GameObject g in PlayerLoop.objects)
		{
			Renderer r = g.GetComponent<Renderer>();
			if (r && r.enabled && g.activeInHierarchy)
			{
				Vector3 f = g.transform.rotation * Vector3.forward;
				// Heading about y, measured from +z towards +x: forward (1, 0, 0) gives 90, (-1,
				// 0, 0) gives -90 + 360 = 270, and the modulo keeps +z at 0.
				double turn = (Math.Atan2(f.x, f.z) * 180 / Math.PI + 360) % 360;
				Console.WriteLine("{0} at {1} turned {2:0}°", g.name, g.transform.position, turn);
			}
		}
		Console.WriteLine("buttons: " + string.Join(" ", buttons.FindAll(b => b != null && b.activeInHierarchy).ConvertAll(b => b.name)));
	}
}
