using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// The start: plays Unity's part. Sets the resolution, builds and starts the menu, runs one frame, then reads
/// commands from standard input, one a line.
/// </summary>
public static class Program
{
	private const float FrameTime = 1 / 60f;

	public static void Main(string[] args)
	{
		int width = args.Length >= 2 ? int.Parse(args[0]) : 1280;
		int height = args.Length >= 2 ? int.Parse(args[1]) : 720;
		Start(width, height);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Execute(line);
		}
	}

	/// <summary>
	/// Calls the CustomStart methods that the menu's scripts leave to their caller, then runs one frame.
	/// </summary>
	public static void Start(int width, int height)
	{
		Engine.Reset();
		Screen.SetResolution(width, height, false);
		MenuScene.Build();
		foreach ((string name, int choices, Type controller) in MenuScene.Circlers)
		{
			Named(name).GetComponent<OptionCircler>().CustomStart();
		}
		Named("OneSwitch").GetComponent<OneSwitchSpacePlayerSelector>().CustomStart();
		Named("MapAndModifierDisplay").GetComponent<MapAndModifierDisplay>().CustomStart();
		MenuBackgroundCircleVertexAdjustment adjustment = Named("Background").GetComponent<MenuBackgroundCircleVertexAdjustment>();
		adjustment.CustomStart();
		adjustment.updateMeshes();
		Engine.Frame(FrameTime);
	}

	/// <summary>
	/// Runs one command: key K, press NAME, hover NAME true|false, wait SECONDS, deactivate NAME or print NAME.
	/// Whatever goes wrong is said in one line.
	/// </summary>
	public static void Execute(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		string Argument(int index)
		{
			if (index >= words.Length)
			{
				throw new ArgumentException("missing argument");
			}
			return words[index];
		}
		try
		{
			switch (words[0])
			{
				case "key":
					if (!Enum.IsDefined(typeof(KeyCode), Argument(1)))
					{
						throw new ArgumentException("no key " + Argument(1));
					}
					Engine.PressKey(Enum.Parse<KeyCode>(Argument(1)));
					Engine.Frame(FrameTime);
					break;
				case "press":
					GameObject pressed = Named(Argument(1));
					pressed.SendMessage("OnPress", true);
					pressed.SendMessage("OnPress", false);
					pressed.SendMessage("OnClick");
					Engine.Frame(FrameTime);
					break;
				case "hover":
					Named(Argument(1)).SendMessage("OnHover", bool.Parse(Argument(2)));
					break;
				case "wait":
					int frames = (int)Math.Round(float.Parse(Argument(1), CultureInfo.InvariantCulture) / FrameTime);
					for (int i = 0; i < frames; i++)
					{
						Engine.Frame(FrameTime);
					}
					break;
				case "deactivate":
					Named(Argument(1)).SetActive(false);
					break;
				case "print":
					Print(Named(Argument(1)));
					break;
				default:
					throw new ArgumentException("no command " + words[0]);
			}
		}
		catch (Exception e)
		{
			Console.WriteLine(line + ": " + e.Message);
		}
	}

	private static GameObject Named(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null)
		{
			throw new ArgumentException("no active object named " + name);
		}
		return found;
	}

	/// <summary>
	/// A line "Component.member = value" for each field, public or not, static too, and each public property
	/// that the project's classes declare, for each component of the object.
	/// </summary>
	private static void Print(GameObject target)
	{
		Assembly engine = typeof(GameObject).Assembly;
		BindingFlags declared = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly;
		foreach (Component component in target.components)
		{
			string prefix = component.GetType().Name + ".";
			for (Type type = component.GetType(); type != null && (type == component.GetType() || type.Assembly != engine); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(declared | BindingFlags.NonPublic))
				{
					if (!field.IsDefined(typeof(CompilerGeneratedAttribute)))
					{
						Console.WriteLine(prefix + field.Name + " = " + Format(field.GetValue(component)));
					}
				}
				foreach (PropertyInfo property in type.GetProperties(declared))
				{
					if (type.Assembly != engine && !property.GetMethod.IsAbstract && property.GetIndexParameters().Length == 0)
					{
						Console.WriteLine(prefix + property.Name + " = " + Format(property.GetValue(component)));
					}
				}
			}
		}
	}

	/// <summary>
	/// Lists by their items, objects by name, numbers in the invariant culture, the rest as they print.
	/// </summary>
	private static string Format(object value)
	{
		if (value is UnityEngine.Object unityObject)
		{
			return unityObject == null ? "null" : unityObject.name ?? value.GetType().Name;
		}
		if (value == null)
		{
			return "null";
		}
		if (value is IEnumerable items && !(value is string))
		{
			return "[" + string.Join(", ", items.Cast<object>().Select(Format)) + "]";
		}
		if (value is IFormattable formattable)
		{
			return formattable.ToString(null, CultureInfo.InvariantCulture);
		}
		return value.ToString();
	}
}
