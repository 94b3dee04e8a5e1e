// Stand-in for the Unity engine: assets, parts and the immediate-mode GUI. There is no renderer and
// no speaker: GUI calls are kept as the frame's screen, and a sound played is printed.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			System.Console.WriteLine("sound " + clip.name);
		}
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			Use();
			bools[name] = value;
		}
	}

	public class Animation : Behaviour
	{
		public bool isPlaying = true;

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object
	{
	}

	/// <summary>Each call of this frame is kept, one line a call, in GUI.screen.</summary>
	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix;
		public static Color color;
		public static List<string> screen = new List<string>();

		internal static void Reset()
		{
			skin = null;
			matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
			color = Color.white;
		}

		public static void Label(Rect position, string text)
		{
			screen.Add("label " + position + " " + text);
		}

		public static void Box(Rect position, string text)
		{
			screen.Add("box " + position + " " + text);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Box(position, text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			screen.Add(string.Format("texture {0} {1} a={2:0.##}", position, image.name, color.a));
		}

		/// <summary>The cell that this frame's click falls on, else the selection given.</summary>
		public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount)
		{
			if (Input.click != null)
			{
				float x = (Input.click.Value.x - matrix.position.x) / matrix.scale.x - position.x;
				float y = (Input.click.Value.y - matrix.position.y) / matrix.scale.y - position.y;
				int rows = (images.Length + xCount - 1) / xCount;
				int column = (int)(x * xCount / position.width), row = (int)(y * rows / position.height);
				if (x >= 0 && y >= 0 && column < xCount && row < rows && row * xCount + column < images.Length)
				{
					selected = row * xCount + column;
				}
			}
			screen.Add("grid " + position + " " + selected);
			return selected;
		}
	}
}
