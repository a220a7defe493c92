// Stand-in for the Unity engine (UnityEngine): time, input, screen, log, player preferences, and the player loop
// (Engine) that Unity runs itself. It is not the engine; it lets the scripts run under .NET.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		D,
		F,
		I,
		UpArrow,
		DownArrow,
		RightArrow,
		LeftArrow
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Kept in memory; Save writes them to PlayerPrefs.txt in the working folder, read back at first use.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";
		private static Dictionary<string, string> values;

		private static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(FileName))
					{
						foreach (string line in File.ReadAllLines(FileName))
						{
							string[] parts = line.Split('\t', 2);
							values[parts[0]] = parts.Length > 1 ? parts[1] : "";
						}
					}
				}
				return values;
			}
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static string GetString(string key)
		{
			return Values.TryGetValue(key, out string value) ? value : "";
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			Values.Clear();
		}

		public static void Save()
		{
			File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "\t" + pair.Value));
		}
	}

	/// <summary>
	/// The player loop that Unity runs itself: frames, key presses and scene unloading.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Behaviour> behaviours = new List<Behaviour>();
		private static HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();

		/// <summary>
		/// Advances time, then calls Start once and Update on each running behaviour, in creation order.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.keysDown = keysPressed;
			keysPressed = new HashSet<KeyCode>();
			foreach (Behaviour behaviour in behaviours.ToArray())
			{
				if (IsRunning(behaviour) && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (Behaviour behaviour in behaviours.ToArray())
			{
				if (IsRunning(behaviour) && behaviour.started)
				{
					Call(behaviour, "Update");
				}
			}
			Input.keysDown = new HashSet<KeyCode>();
			behaviours.RemoveAll(behaviour => behaviour.destroyed);
		}

		/// <summary>
		/// The key is down during the next frame only.
		/// </summary>
		public static void PressKey(KeyCode key)
		{
			keysPressed.Add(key);
		}

		/// <summary>
		/// Drops every object, as loading a new scene does.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject gameObject in objects.ToArray())
			{
				gameObject.Remove();
			}
			behaviours.Clear();
			keysPressed.Clear();
		}

		private static bool IsRunning(Behaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Calls a message by name, public or private, as Unity finds them; does nothing where there is none.
		/// </summary>
		internal static void Call(object target, string methodName, params object[] arguments)
		{
			for (System.Type type = target.GetType(); type != null; type = type.BaseType)
			{
				foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (method.Name == methodName && method.GetParameters().Length == arguments.Length)
					{
						method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
						return;
					}
				}
			}
		}
	}
}
