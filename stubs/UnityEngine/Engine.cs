// Stand-in for the engine (UnityEngine): the frame loop that a host drives, scene loading, time,
// the screen, input devices, logging and stored preferences.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the engine: it registers a builder for each scene and runs the frames.</summary>
	public static class Engine
	{
		const float frameRate = 60;
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroys = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static string pendingLevel;
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static List<MonoBehaviour> waking;

		public static void AddScene(string name, Action build) => builders[name] = build;

		/// <summary>The active objects of the scene.</summary>
		public static IEnumerable<GameObject> Scene() => objects.Where(g => g.activeInHierarchy).ToList();

		/// <summary>Keeps an object and its children out of the scene, as an asset to copy.</summary>
		public static void KeepAsAsset(GameObject g)
		{
			objects.Remove(g);
			g.transform.children.ForEach(c => KeepAsAsset(c.gameObject));
		}

		/// <summary>Removes every object but those kept, then builds the scene and wakes its components.</summary>
		public static void LoadLevel(string name)
		{
			foreach (GameObject g in objects.Where(g => !Root(g).kept).ToList())
			{
				Remove(g);
			}
			Application.loadedLevelName = name;
			waking = new List<MonoBehaviour>();
			builders[name]();
			List<MonoBehaviour> woken = waking;
			waking = null;
			woken.ForEach(b => Call(b, "Awake"));
		}

		internal static void Awaken(MonoBehaviour b)
		{
			if (waking != null)
			{
				waking.Add(b);
			}
			else
			{
				Call(b, "Awake");
			}
		}

		public static void Frame()
		{
			Time.frameCount++;
			Time.deltaTime = 1 / frameRate;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			Each("Update");
			foreach (Coroutine c in coroutines.ToList())
			{
				if (!c.owner || !c.Step())
				{
					coroutines.Remove(c);
				}
			}
			GUI.buttons.Clear();
			GUI.labels.Clear();
			Each("OnGUI");
			GUI.click = null;
			foreach (Object o in destroys)
			{
				if (o is GameObject g)
				{
					Remove(g);
				}
				else if (o is Component c)
				{
					c.gameObject.components.Remove(c);
				}
				o.destroyed = true;
			}
			destroys.Clear();
			Input.axes.Clear();
			Input.touches.Clear();
			if (pendingLevel != null)
			{
				string name = pendingLevel;
				pendingLevel = null;
				LoadLevel(name);
			}
		}

		/// <summary>Lets the given time pass, frame by frame.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * frameRate) && !quit; i++)
			{
				Frame();
			}
		}

		static GameObject Root(GameObject g) => g.transform.parent == null ? g : Root(g.transform.parent.gameObject);

		static void Remove(GameObject g)
		{
			if (!g)
			{
				return;
			}
			g.transform.parent?.children.Remove(g.transform);
			foreach (GameObject child in g.transform.children.Select(t => t.gameObject).ToList())
			{
				Remove(child);
			}
			objects.Remove(g);
			g.components.ForEach(c => c.destroyed = true);
			g.destroyed = true;
		}

		static List<MonoBehaviour> Behaviours() => Scene().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

		/// <summary>Runs a message on each enabled behaviour whose object is still active.</summary>
		static void Each(string method)
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled && b.gameObject.activeInHierarchy && b))
			{
				Call(b, method);
			}
		}

		static void Call(MonoBehaviour b, string name)
		{
			if (!methods.TryGetValue((b.GetType(), name), out MethodInfo m))
			{
				methods[(b.GetType(), name)] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			}
			try
			{
				m?.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log("[error] " + e.InnerException);
			}
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Loads the scene at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;

		public static void Quit() => Engine.quit = true;

		/// <summary>A browser is a host: printing the address is its stand-in.</summary>
		public static void OpenURL(string url) => Debug.Log("[browser] " + url);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	/// <summary>The device's stand-in: the host sets the axes and touches for one frame.</summary>
	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly List<Touch> touches = new List<Touch>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

		public static int touchCount => touches.Count;

		public static Touch GetTouch(int index) => touches[index];
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public enum TouchPhase
	{
		Began,
		Moved
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		/// <summary>The renderer is a stand-in: nothing is drawn.</summary>
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}

	public static class Random
	{
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	/// <summary>Kept in a file, so that settings and saved games are there at the next start.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, string> values;

		static PlayerPrefs() => path = "PlayerPrefs.txt";

		public static string path
		{
			get => file;
			set
			{
				file = value;
				values = File.Exists(value) ? File.ReadAllLines(value).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			}
		}

		public static int GetInt(string key)
		{
			int.TryParse(GetString(key), out int value);
			return value;
		}

		public static string GetString(string key) => values.GetValueOrDefault(key, string.Empty);

		public static void SetInt(string key, int value) => SetString(key, value.ToString());

		public static void SetString(string key, string value)
		{
			values[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}
}
