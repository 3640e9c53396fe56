// Stand-in for the Unity engine's player, which is not on these machines: it keeps the objects of
// the loaded scene and runs the scripts by the engine's rules (Awake, Start, Update, Invoke,
// coroutines, Destroy and scene loads at the end of a frame). The example hands it the build's
// scenes and plays its frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1 / 30f;
		const double Tick = 1e-6;
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
		public static bool Quit { get; internal set; }
		public static IReadOnlyList<GameObject> Objects => objects;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Delayed> invokes = new List<Delayed>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static int nextScene = -1;
		static bool building;

		internal sealed class Delayed
		{
			public readonly MonoBehaviour owner;
			public readonly string method;
			public readonly float repeat;
			public double time;

			public Delayed(MonoBehaviour owner, string method, double time, float repeat)
			{
				this.owner = owner;
				this.method = method;
				this.time = time;
				this.repeat = repeat;
			}
		}

		internal sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string name;
			public object wait;
			public double until;
			public int frame;
		}

		public static void Reset()
		{
			foreach (var o in objects.ToArray())
				Remove(o);
			behaviours.Clear();
			invokes.Clear();
			routines.Clear();
			doomed.Clear();
			loads.Clear();
			nextScene = -1;
			Quit = false;
			Time.now = 0;
			Time.frameCount = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
			Application.reachability = null;
		}

		// Every object that DontDestroyOnLoad did not keep goes, the scene's builder sets up its
		// objects, and those that are active wake.
		public static void Open(int index)
		{
			foreach (var o in objects.ToArray())
				if (!Kept(o))
					Remove(o);
			loads.Clear();
			Application.loadedLevel = index;
			Console.WriteLine("Scene " + Scenes[index].name + " loaded");
			building = true;
			try
			{
				Scenes[index].build();
			}
			finally
			{
				building = false;
			}
			foreach (var o in objects.ToArray())
				Wake(o);
		}

		public static void Frame()
		{
			Time.frameCount++;
			Time.deltaTime = Time.timeScale * FrameTime;
			Time.now += Time.deltaTime;
			// Loading runs on frames, not on scaled time, and holds at 0.9 until activation.
			foreach (var op in loads)
				op.progress = Math.Min(0.9f, op.progress + FrameTime);
			foreach (var b in behaviours.ToArray())
				if (b.awoken && !b.started && Runs(b))
				{
					b.started = true;
					if (Call(b, "Start") is IEnumerator routine)
						Run(b, routine);
				}
			foreach (var b in behaviours.ToArray())
				if (b.started && Runs(b))
					Call(b, "Update");
			foreach (var d in invokes.ToArray())
				if (d.owner.destroyed)
					invokes.Remove(d);
				else if (Time.now + Tick >= d.time)
				{
					if (d.repeat < 0)
						invokes.Remove(d);
					else
						d.time += d.repeat;
					Call(d.owner, d.method);
				}
			foreach (var r in routines.ToArray())
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (r.frame < Time.frameCount && Ready(r) && routines.Contains(r))
					Step(r);
			// Progress grows by a fixed 1/30 a frame, so a load activates after about 27 frames
			// whatever the scene, where Unity's time depends on the load itself.
			foreach (var op in loads)
				if (op.allowSceneActivation && op.progress >= 0.9f)
				{
					op.progress = 1;
					op.isDone = true;
					nextScene = op.scene;
				}
			foreach (var o in doomed.ToArray())
				Remove(o);
			doomed.Clear();
			if (nextScene >= 0)
			{
				int index = nextScene;
				nextScene = -1;
				Open(index);
			}
		}

		static bool Runs(Behaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

		static bool Kept(GameObject o) => o.keep || (o.transform.parent != null && Kept(o.transform.parent.gameObject));

		internal static void Load(int index) => nextScene = index;

		internal static int IndexOf(string name)
		{
			int index = Scenes.FindIndex(s => s.name == name);
			if (index < 0)
				Debug.LogError("Scene '" + name + "' is not in the build");
			return index;
		}

		internal static AsyncOperation LoadAsync(int index)
		{
			var op = new AsyncOperation { scene = index };
			if (index >= 0)
				loads.Add(op);
			return op;
		}

		// Awake runs once, when the object is first active in the hierarchy.
		internal static void Wake(GameObject o)
		{
			if (building || !o.activeInHierarchy)
				return;
			foreach (var b in o.GetComponents<MonoBehaviour>())
				if (!b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
			foreach (var child in o.transform.children.ToArray())
				Wake(child.gameObject);
		}

		static void Remove(Object o)
		{
			if (o.destroyed)
				return;
			o.destroyed = true;
			if (o is GameObject g)
			{
				foreach (var c in g.components)
					c.destroyed = true;
				foreach (var child in g.transform.children.ToArray())
					Remove(child.gameObject);
				g.transform.parent = null;
				objects.Remove(g);
				behaviours.RemoveAll(b => b.destroyed);
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				behaviours.RemoveAll(b => b.destroyed);
			}
		}

		// Finds the method by name, private ones too. An exception is reported as the engine's
		// console would, and the game goes on.
		public static object Call(Component target, string method, params object[] args)
		{
			var key = (target.GetType(), method, args.Length);
			if (!methods.TryGetValue(key, out var found))
			{
				for (var type = target.GetType(); type != null && found == null; type = type.BaseType)
					found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
				methods[key] = found;
			}
			try
			{
				return found?.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
				return null;
			}
		}

		/// <summary>
		/// Prints only the type, message and first stack line, where Unity's console keeps the
		/// whole trace.
		/// </summary>
		static void Report(Exception e) =>
			Console.WriteLine(e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace?.Split('\n')[0]);

		// The routine runs up to its first yield at once.
		internal static void Run(MonoBehaviour owner, IEnumerator body, string name = null)
		{
			var routine = new Routine { owner = owner, body = body, name = name };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine r)
		{
			bool more;
			try
			{
				more = r.body.MoveNext();
			}
			catch (Exception e)
			{
				Report(e);
				more = false;
			}
			if (!more)
			{
				routines.Remove(r);
				return;
			}
			r.frame = Time.frameCount;
			r.wait = r.body.Current;
			if (r.wait is WaitForSeconds w)
				r.until = Time.now + w.seconds;
		}

		/// <summary>
		/// Any other yielded value, a nested IEnumerator or Coroutine included, resumes on the next
		/// frame, where Unity would wait for such a routine to finish.
		/// </summary>
		static bool Ready(Routine r) =>
			r.wait is WaitForSeconds ? Time.now + Tick >= r.until : !(r.wait is AsyncOperation op) || op.isDone;
	}
}
