// Not part of Unity: the host's side of this engine stand-in, the part that the host program must drive.
// It registers scenes by name, loads them, runs frames of one fixed step (Awake, Start, FixedUpdate,
// trigger messages, Update, coroutines, animations, then a requested level load) and lets the host see
// the loaded scene's objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// The one fixed step: Time.deltaTime in Update and FixedUpdate alike.
		/// </summary>
		public const float step = 0.02f;
		/// <summary>
		/// Set by Application.Quit; the host ends when it sees it.
		/// </summary>
		public static bool quit;
		/// <summary>
		/// Exceptions thrown by scripts; each is logged and the frame goes on, as in the engine.
		/// </summary>
		public static int exceptions;

		internal static double time;
		internal static string nextLevel;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static HashSet<(Component, Component)> touching = new HashSet<(Component, Component)>();

		public static IReadOnlyList<GameObject> sceneObjects => objects;

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		/// <summary>
		/// The old scene's objects go, ending their overlaps and coroutines, and the named scene is built;
		/// a scene that was never registered is logged and the old one stays.
		/// </summary>
		public static void LoadScene(string name)
		{
			if (!scenes.ContainsKey(name))
			{
				Console.Error.WriteLine("Level '" + name + "' couldn't be loaded");
				return;
			}
			EndOverlaps(new HashSet<(Component, Component)>());
			objects.Clear();
			coroutines.Clear();
			Application.loadedLevelName = name;
			scenes[name]();
		}

		public static void Run(float seconds)
		{
			for (int frame = 0; frame < Math.Round(seconds / step) && !quit; frame++)
				RunFrame();
		}

		public static void RunFrame()
		{
			Time.deltaTime = step;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.awoken && b.isActiveAndEnabled))
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started && b.isActiveAndEnabled))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.started && b.isActiveAndEnabled))
				Call(b, "FixedUpdate");
			Triggers();
			foreach (MonoBehaviour b in behaviours.Where(b => b.started && b.isActiveAndEnabled))
				Call(b, "Update");
			time += step;
			foreach (Coroutine c in coroutines.ToList())
			{
				if (!objects.Contains(c.owner.gameObject) || !c.owner.gameObject.activeInHierarchy)
					c.done = true;
				else if (time + 1e-5 >= c.resumeAt)
					c.Step();
			}
			coroutines.RemoveAll(c => c.done);
			foreach (Animation animation in objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Animation>()).ToList())
				animation.Advance(step);
			if (nextLevel != null)
			{
				string level = nextLevel;
				nextLevel = null;
				LoadScene(level);
			}
		}

		/// <summary>
		/// Boxes of the same kind, of active objects, overlap when they do on every axis: a 3D pair gets
		/// OnTriggerEnter when its overlap begins, a 2D pair OnTriggerStay2D in each step and
		/// OnTriggerExit2D when it ends.
		/// </summary>
		static void Triggers()
		{
			List<GameObject> active = objects.Where(o => o.activeInHierarchy).ToList();
			List<BoxCollider> boxes = active.SelectMany(o => o.components.OfType<BoxCollider>()).ToList();
			List<BoxCollider2D> boxes2d = active.SelectMany(o => o.components.OfType<BoxCollider2D>()).ToList();
			HashSet<(Component, Component)> now = new HashSet<(Component, Component)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (Overlap(boxes[i].transform.position, boxes[i].size, boxes[j].transform.position, boxes[j].size, 3))
					{
						now.Add((boxes[i], boxes[j]));
						if (!touching.Contains((boxes[i], boxes[j])))
							SendPair("OnTriggerEnter", boxes[i], boxes[j]);
					}
			for (int i = 0; i < boxes2d.Count; i++)
				for (int j = i + 1; j < boxes2d.Count; j++)
					if (Overlap(boxes2d[i].transform.position, boxes2d[i].size, boxes2d[j].transform.position, boxes2d[j].size, 2))
					{
						now.Add((boxes2d[i], boxes2d[j]));
						SendPair("OnTriggerStay2D", boxes2d[i], boxes2d[j]);
					}
			EndOverlaps(now);
		}

		static void EndOverlaps(HashSet<(Component, Component)> now)
		{
			foreach ((Component a, Component b) in touching.Where(p => !now.Contains(p) && p.Item1 is Collider2D).ToList())
				SendPair("OnTriggerExit2D", a, b);
			touching = now;
		}

		static bool Overlap(Vector3 a, Vector3 aSize, Vector3 b, Vector3 bSize, int axes)
		{
			return Math.Abs(a.x - b.x) < (aSize.x + bSize.x) / 2 && Math.Abs(a.y - b.y) < (aSize.y + bSize.y) / 2
				&& (axes == 2 || Math.Abs(a.z - b.z) < (aSize.z + bSize.z) / 2);
		}

		static void SendPair(string message, Component a, Component b)
		{
			SendMessage(a.gameObject, message, b);
			SendMessage(b.gameObject, message, a);
		}

		/// <summary>
		/// Calls the method of that name, public or not, on every MonoBehaviour of the object.
		/// </summary>
		internal static void SendMessage(GameObject target, string methodName, params object[] args)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
				Call(b, methodName, args);
		}

		static void Call(MonoBehaviour b, string methodName, params object[] args)
		{
			MethodInfo method = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null && method.GetParameters().Length == args.Length)
				Invoke(b, methodName, () => method.Invoke(b, args));
		}

		/// <summary>
		/// Runs a script's code; an exception is logged with where it came from, as the engine's console does.
		/// </summary>
		internal static T Invoke<T>(MonoBehaviour b, string methodName, Func<T> code)
		{
			try
			{
				return code();
			}
			catch (Exception e)
			{
				exceptions++;
				Exception inner = e is TargetInvocationException ? e.InnerException : e;
				Console.Error.WriteLine(inner.GetType().Name + ": " + inner.Message + " in " + b.GetType().Name + "." + methodName);
				return default;
			}
		}
	}
}
