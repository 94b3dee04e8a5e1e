// Stand-in for the Unity engine: the player loop. It keeps the scene's objects, loads the scenes
// that the host registers, and runs frames: Start, Update, Invokes and coroutines, physics, OnGUI,
// destroys, then a requested level load. Scripts are called by method name, as Unity calls them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static int scene = -1, frameCount;
		public static bool quit;
		internal static object levelToLoad;
		static bool building;
		static Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static Dictionary<string, int> names = new Dictionary<string, int>();
		static List<Timer> timers = new List<Timer>();
		static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();

		class Timer
		{
			public MonoBehaviour script;
			public string method;
			public IEnumerator routine;
			public float due;
			public int frame = -1;
		}

		public static void Register(int index, string name, Action build)
		{
			builders[index] = build;
			names[name] = index;
		}

		/// <summary>
		/// The old scene's objects all go (static fields stay); the new one is built, then Awake runs
		/// on its scripts.
		/// </summary>
		public static void LoadLevel(object level)
		{
			int index;
			if (level is string ? !names.TryGetValue((string)level, out index) : !builders.ContainsKey(index = (int)level))
			{
				Console.WriteLine("no scene " + level);
				return;
			}
			foreach (GameObject g in objects.ToArray())
			{
				Gone(g);
			}
			objects.Clear();
			timers.Clear();
			destroys.Clear();
			Physics.Clear();
			scene = index;
			building = true;
			builders[index]();
			building = false;
			foreach (GameObject g in objects.ToArray())
			{
				foreach (Component c in g.components.ToArray())
				{
					Awake(c);
				}
			}
			Console.WriteLine("scene " + index);
		}

		/// <summary>Takes a built object tree out of the scene: never updated, found, hit or touched.</summary>
		public static void Prefab(GameObject root)
		{
			foreach (Transform t in root.GetComponentsInChildren<Transform>())
			{
				objects.Remove(t.gameObject);
			}
		}

		internal static void Awake(Component c)
		{
			if (!building && c is MonoBehaviour)
			{
				Call((MonoBehaviour)c, "Awake", null);
			}
		}

		public static void Run(float seconds, float dt = 0.02f)
		{
			for (int n = (int)Math.Round(seconds / dt); n > 0 && !quit; n--)
			{
				Frame(dt);
			}
		}

		public static void Frame(float dt)
		{
			frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = Starts();
			foreach (MonoBehaviour b in live)
			{
				if (Alive(b))
				{
					Call(b, "Update", null);
				}
			}
			RunTimers();
			Physics.Step();
			GUI.screen.Clear();
			foreach (MonoBehaviour b in Scripts())
			{
				GUI.Reset();
				Call(b, "OnGUI", null);
			}
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
			{
				if (d.Value <= Time.time)
				{
					destroys.Remove(d);
					DestroyNow(d.Key);
				}
			}
			if (levelToLoad != null)
			{
				object level = levelToLoad;
				levelToLoad = null;
				LoadLevel(level);
			}
		}

		/// <summary>Start, once, on the scripts that have not had it; as at the beginning of a frame.</summary>
		public static List<MonoBehaviour> Starts()
		{
			List<MonoBehaviour> live = Scripts();
			foreach (MonoBehaviour b in live)
			{
				if (!b.started && Alive(b))
				{
					b.started = true;
					Call(b, "Start", null);
				}
			}
			return live;
		}

		/// <summary>The enabled scripts of active objects.</summary>
		public static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject g in objects.ToArray())
			{
				foreach (Component c in g.components)
				{
					if (c is MonoBehaviour && Alive((MonoBehaviour)c))
					{
						found.Add((MonoBehaviour)c);
					}
				}
			}
			return found;
		}

		static bool Alive(MonoBehaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		/// <summary>Calls a script's method by name whatever its access; the value goes to a method of one parameter.</summary>
		public static void Call(MonoBehaviour b, string method, object value)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
			{
				return;
			}
			object result = Catch(b, () => m.Invoke(b, m.GetParameters().Length == 1 ? new object[] { value } : null));
			if (result is IEnumerator)
			{
				Step(new Timer { script = b, routine = (IEnumerator)result });
			}
		}

		/// <summary>An exception in a script is printed with its script and message, and the frame goes on.</summary>
		static object Catch(MonoBehaviour b, Func<object> run)
		{
			try
			{
				return run();
			}
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException ? e.InnerException : e;
				Console.WriteLine(b.GetType().Name + ": " + inner.GetType().Name + ": " + inner.Message);
				return null;
			}
		}

		internal static void Invoke(MonoBehaviour b, string method, float delay)
		{
			timers.Add(new Timer { script = b, method = method, due = Time.time + delay });
		}

		internal static void StartCoroutine(MonoBehaviour b, string method)
		{
			Call(b, method, null);
		}

		static void Step(Timer t)
		{
			if ((bool)(Catch(t.script, () => t.routine.MoveNext()) ?? false))
			{
				WaitForSeconds wait = t.routine.Current as WaitForSeconds;
				t.due = Time.time + (wait == null ? 0 : wait.seconds);
				t.frame = frameCount;
				timers.Add(t);
			}
		}

		/// <summary>Due Invokes and coroutine steps, in game time; a coroutine steps once a frame at most.</summary>
		static void RunTimers()
		{
			for (bool ran = true; ran; )
			{
				ran = false;
				foreach (Timer t in timers.ToArray())
				{
					if (t.script.destroyed)
					{
						timers.Remove(t);
					}
					else if (t.due <= Time.time && t.frame != frameCount && Alive(t.script))
					{
						timers.Remove(t);
						ran = true;
						if (t.routine == null)
						{
							Call(t.script, t.method, null);
						}
						else
						{
							Step(t);
						}
					}
				}
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj is GameObject)
			{
				GameObject g = (GameObject)obj;
				g.transform.SetParent(null);
				Gone(g);
			}
			else if (obj is Component)
			{
				obj.destroyed = true;
				((Component)obj).gameObject.components.Remove((Component)obj);
			}
		}

		static void Gone(GameObject g)
		{
			foreach (Transform child in g.transform.children.ToArray())
			{
				Gone(child.gameObject);
			}
			g.destroyed = true;
			foreach (Component c in g.components)
			{
				c.destroyed = true;
			}
			objects.Remove(g);
		}

		/// <summary>
		/// Copies the original's object tree with every component, field by field: fields that point
		/// into the copied tree point at the copies, others keep their targets.
		/// </summary>
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject root = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(root, null, copies);
			copy.name = root.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Object c in copies.Values)
			{
				if (c is Component && !(c is Transform))
				{
					Rewire(c, copies);
				}
			}
			foreach (Object c in copies.Values)
			{
				if (c is Component)
				{
					Awake((Component)c);
				}
			}
			return copies[original];
		}

		static GameObject CopyTree(GameObject g, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(g.name);
			copy.tag = g.tag;
			copy.activeSelf = g.activeSelf;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = g.transform.localPosition;
			copy.transform.localRotation = g.transform.localRotation;
			copy.transform.localScale = g.transform.localScale;
			copies[g] = copy;
			copies[g.transform] = copy.transform;
			foreach (Component c in g.components)
			{
				if (!(c is Transform) && !c.destroyed)
				{
					Component clone = (Component)c.Copy();
					clone.gameObject = copy;
					if (clone is MonoBehaviour)
					{
						((MonoBehaviour)clone).started = false;
					}
					copy.components.Add(clone);
					copies[c] = clone;
				}
			}
			foreach (Transform child in g.transform.children)
			{
				CopyTree(child.gameObject, copy.transform, copies);
			}
			return copy;
		}

		static void Rewire(Object c, Dictionary<Object, Object> copies)
		{
			for (Type type = c.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(c);
					Object target;
					if (value is Object && copies.TryGetValue((Object)value, out target))
					{
						f.SetValue(c, target);
					}
					else if (value is Object[])
					{
						Array items = (Array)((Array)value).Clone();
						for (int i = 0; i < items.Length; i++)
						{
							if (items.GetValue(i) != null && copies.TryGetValue((Object)items.GetValue(i), out target))
							{
								items.SetValue(target, i);
							}
						}
						f.SetValue(c, items);
					}
				}
			}
		}
	}
}
