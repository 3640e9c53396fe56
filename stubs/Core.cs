// Stand-in for the Unity engine's core types and services (Vector3, Quaternion, Color, Mathf,
// Random, Time, PlayerPrefs, Application, SceneManager, AsyncOperation, Debug, WaitForSeconds):
// only the members that the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity => new Quaternion { w = 1 };
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, z, w);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1, 1);
		public static Color red => new Color(1, 0, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0}, {1}, {2}, {3})", r, g, b, a);
	}

	public static class Mathf
	{
		public static float Clamp01(float value) => Math.Clamp(value, 0, 1);
		public static float InverseLerp(float a, float b, float value) => a == b ? 0 : Clamp01((value - a) / (b - a));
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		// The upper bound is left out.
		public static int Range(int min, int max) => min < max ? source.Next(min, max) : min;
	}

	public static class Time
	{
		internal static double now;
		public static float time => (float)now;
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
		public static int frameCount { get; internal set; }
	}

	// Kept in memory; a missing key reads 0.
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		public static IEnumerable<KeyValuePair<string, object>> All => values;
		public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		internal static NetworkReachability? reachability;
		public static int loadedLevel { get; internal set; }
		/// <summary>
		/// A fixed value in this stub; in Unity it is the application's bundle identifier from the
		/// player settings.
		/// </summary>
		public static string identifier => "com.example.truckgame";

		// Read from the machine's network interfaces unless it is set.
		public static NetworkReachability internetReachability
		{
			get => reachability ?? (NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
			set => reachability = value;
		}

		public static void LoadLevel(string name)
		{
			int index = Engine.IndexOf(name);
			if (index >= 0)
				Engine.Load(index);
		}

		public static void LoadLevel(int index) => Engine.Load(index);

		public static AsyncOperation LoadLevelAsync(string name) => Engine.LoadAsync(Engine.IndexOf(name));

		/// <summary>
		/// Only prints the address, where Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("Open URL " + url);

		/// <summary>
		/// Prints and sets Engine.Quit, which stops the example's command loop; Unity closes the
		/// player instead.
		/// </summary>
		public static void Quit()
		{
			Console.WriteLine("Application quit");
			Engine.Quit = true;
		}
	}

	public class AsyncOperation
	{
		internal int scene;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
	}

	public static class Debug
	{
		/// <summary>
		/// Writes to standard output, where Unity writes to its console and log file.
		/// </summary>
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Application.LoadLevel(sceneName);
	}
}
