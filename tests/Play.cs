using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example in this process: its scenes, and its commands as a player types them.
public abstract class Play
{
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		Game.Start();
	}

	protected string Output => output.ToString();
	protected string LastAd => Output.Split('\n').Last(line => line.Contains(" showed "));
	protected static string Scene => Engine.Scenes[Application.loadedLevel].name;

	protected static void Do(params string[] commands)
	{
		foreach (var command in commands)
			Game.Do(command);
	}

	protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();
	protected static string Text(string name) => Find<Text>(name).text;
	protected static bool Shown(string name) => GameObject.Find(name) != null;

	protected static void ToMenu() => Do("wait 4.5");

	protected static void ToShop()
	{
		ToMenu();
		Do("click menu gotoLevel vehicleSelection", "wait 1.2");
	}

	// Out to the shop and back, to a menu built anew.
	protected static void BackToMenu() => Do("click menu gotoLevel vehicleSelection", "wait 1.2", "click shop backToMain", "wait 1.2");

	protected static void ToLevels()
	{
		ToShop();
		Do("click play playGame", "wait 0.5");
	}

	// Unlocks the level as the level select's unlock does, starts it and gets ready.
	protected static void ToLevel(int level)
	{
		ToLevels();
		if (level > 1)
			Do("click levels unlockLevel " + (level - 2), "wait 0.5");
		Do($"click level{level} startLevel {level - 1}", "wait 1.2", "click GameManager readForGame", "wait 0.3");
	}
}
