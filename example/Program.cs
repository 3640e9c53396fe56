// The start: plays the engine's part for the game's scripts. It opens the build's first scene and
// reads the player's input, one command a line, from standard input:
//   wait S                      play S seconds of frames, 1/30 s each
//   click OBJECT METHOD [ARG]   a button's click: METHOD on the script of OBJECT (or of a parent)
//   touch OBJECT MESSAGE OTHER  a physics message to OBJECT with OTHER's collider
//   show [OBJECT]               the scene's objects, or one object's components and values
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
	public static void Main() => Run(Console.In);

	/// <summary>
	/// Opens the first scene, then runs one command a line until input ends or Engine.Quit is set,
	/// as Application.Quit does; a quit during a wait also ends that wait.
	/// </summary>
	public static void Run(TextReader input)
	{
		Start();
		string line;
		while (!Engine.Quit && (line = input.ReadLine()) != null)
			Do(line);
	}

	/// <summary>
	/// Clears every object, timer, routine and saved pref before installing Scenes.All as the build
	/// list, so scene 0, the splash, opens on a fresh state.
	/// </summary>
	public static void Start()
	{
		Engine.Reset();
		Engine.Scenes.Clear();
		Engine.Scenes.AddRange(Scenes.All);
		Engine.Open(0);
	}

	public static void Do(string line)
	{
		// Runs of spaces collapse and a blank line yields no words, so FirstOrDefault gives null
		// and nothing happens.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A missing word throws IndexOutOfRangeException and a bad number FormatException, also
		// from Convert.ChangeType in Click; only these two print Not understood, and any other
		// exception leaves Do.
		try
		{
			switch (words.FirstOrDefault())
			{
				case null:
					break;
				case "wait":
					// Seconds become whole frames: wait 1 gives 1 / (1/30) = 30 frames, wait 0.5
					// gives 15, and zero or a negative time runs none.
					for (int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Engine.FrameTime); frames > 0 && !Engine.Quit; frames--)
						Engine.Frame();
					break;
				case "click":
					Click(words[1], words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null);
					break;
				case "touch":
					Touch(words[1], words[2], words[3]);
					break;
				case "show":
					Show(words.Length > 1 ? words[1] : null);
					break;
				default:
					Console.WriteLine("Commands: wait S, click OBJECT METHOD [ARG], touch OBJECT MESSAGE OTHER, show [OBJECT]");
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			Console.WriteLine("Not understood: " + line);
		}
	}

	static GameObject Active(string name)
	{
		var found = GameObject.Find(name);
		if (found == null)
			Console.WriteLine("No active object " + name);
		return found;
	}

	// A button that is not interactable takes no click; a button's handler may sit on a parent.
	static void Click(string name, string method, string arg)
	{
		var target = Active(name);
		if (target == null)
			return;
		var button = target.GetComponent<Button>();
		if (button != null && !button.interactable)
		{
			Console.WriteLine(name + " is not interactable");
			return;
		}
		// Searches the object, then each parent in turn, and within one object its scripts in
		// component order; the first public method of that name taking one parameter, or none when
		// no argument is given, wins.
		for (var at = target.transform; at != null; at = at.parent)
			foreach (var script in at.gameObject.GetComponents<MonoBehaviour>())
			{
				var handler = script.GetType().GetMethods().FirstOrDefault(m => m.Name == method && m.GetParameters().Length == (arg == null ? 0 : 1));
				if (handler != null)
				{
					// The argument text is converted to the handler's parameter type, so 3 becomes
					// an int for an int parameter.
					var args = arg == null ? new object[0] : new[] { Convert.ChangeType(arg, handler.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
					Engine.Call(script, method, args);
					return;
				}
			}
		Console.WriteLine(name + " has no " + method);
	}

	static void Touch(string name, string message, string otherName)
	{
		var target = Active(name);
		var other = Active(otherName);
		if (target == null || other == null)
			return;
		var collider = other.GetComponent<Collider>();
		// A message starting with OnCollision gets a Collision built from the other object's
		// collider; any other message, such as a trigger message, gets the collider itself.
		target.SendMessage(message, message.StartsWith("OnCollision") ? new Collision(collider) : (object)collider);
	}

	static void Show(string name)
	{
		if (name == null)
		{
			Console.WriteLine("Scene " + Engine.Scenes[Application.loadedLevel].name + ", time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + ", timeScale " + Time.timeScale);
			// Only root objects are listed here; Tree prints each descendant two spaces deeper and
			// marks an object inactive in itself with (off).
			foreach (var root in Engine.Objects.Where(o => o.transform.parent == null))
				Tree(root.transform, "  ");
			Console.WriteLine("Saved: " + string.Join(", ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)));
			return;
		}
		var target = Active(name);
		if (target == null)
			return;
		Console.WriteLine(name + " (" + target.tag + ") at " + target.transform.position);
		foreach (var component in target.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			Console.WriteLine("  " + component.GetType().Name + ((component as Behaviour)?.enabled == false ? " (disabled)" : ""));
			// Walks from the component's own type up to, but not including, MonoBehaviour,
			// Behaviour or Component, so only members declared by the game's scripts are listed,
			// not those of the engine's base classes.
			for (var type = component.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
				foreach (var member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (member is FieldInfo field)
						Console.WriteLine("    " + field.Name + " = " + Describe(field.GetValue(component)));
					else if (member is PropertyInfo property && property.GetIndexParameters().Length == 0)
						Console.WriteLine("    " + property.Name + " = " + Describe(property.GetValue(component)));
		}
	}

	static void Tree(Transform at, string indent)
	{
		Console.WriteLine(indent + at.name + (at.gameObject.activeSelf ? "" : " (off)"));
		for (int i = 0; i < at.childCount; i++)
			Tree(at.GetChild(i), indent + "  ");
	}

	/// <summary>
	/// A Unity object that == reports as null prints none; strings are matched before IEnumerable,
	/// so they are quoted rather than split into characters, and collections print recursively, as
	/// [0, 2000].
	/// </summary>
	static string Describe(object value) => value switch
	{
		null => "none",
		UnityEngine.Object o when o == null => "none",
		string s => "\"" + s + "\"",
		IEnumerable items => "[" + string.Join(", ", items.Cast<object>().Select(Describe)) + "]",
		_ => Convert.ToString(value, CultureInfo.InvariantCulture)
	};
}
