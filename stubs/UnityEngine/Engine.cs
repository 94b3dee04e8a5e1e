// Stand-in for the Unity engine: time, screen, saved settings, the application and input. The host
// sets the input state; nothing here reads a device.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, time;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	/// <summary>Kept in memory for the run, so each start is a fresh install.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>Loads at the end of the frame the scene registered under that index.</summary>
		public static void LoadLevel(int index)
		{
			PlayerLoop.levelToLoad = index;
		}

		public static void LoadLevel(string name)
		{
			PlayerLoop.levelToLoad = name;
		}

		public static void Quit()
		{
			PlayerLoop.quit = true;
		}

		/// <summary>There is no browser: the address is printed.</summary>
		public static void OpenURL(string url)
		{
			System.Console.WriteLine("OpenURL " + url);
		}
	}

	public enum KeyCode { Alpha1, Alpha2, Alpha3, Alpha4, Alpha5 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>Buttons and keys are held by name; a click and the touches last one frame.</summary>
	public static class Input
	{
		static HashSet<string> held = new HashSet<string>();
		static Dictionary<string, int> pressedIn = new Dictionary<string, int>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector2? click;
		public static Touch[] touches = new Touch[0];

		public static void Press(string name)
		{
			if (held.Add(name))
			{
				pressedIn[name] = PlayerLoop.frameCount + 1;
			}
		}

		public static void Release(string name)
		{
			held.Remove(name);
		}

		public static void Clear()
		{
			held.Clear();
			axes.Clear();
		}

		public static bool GetButton(string name)
		{
			return held.Contains(name);
		}

		/// <summary>True only in the first frame that the button is held.</summary>
		public static bool GetButtonDown(string name)
		{
			return held.Contains(name) && pressedIn[name] == PlayerLoop.frameCount;
		}

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key.ToString());
		}

		public static float GetAxis(string name)
		{
			float value;
			return axes.TryGetValue(name, out value) ? value : 0;
		}

		public static bool GetMouseButton(int button)
		{
			return click != null;
		}

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}
}
