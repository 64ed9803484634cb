// Stands in for the Unity engine: the host's side, which Unity itself runs. It registers and loads levels,
// runs the scripts' lifecycle, coroutines and invokes frame by frame, takes the player's input and prints
// what a player would hear or be told, with the game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
			public long frame;
		}

		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(MonoBehaviour owner, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
		static bool building;
		static long frame;
		internal static int pendingLevel = -1;

		public static double time { get; private set; }
		public static int level { get; private set; } = -1;
		public static bool quit { get; internal set; }

		public static void Print(string message) => Console.WriteLine($"[{time,7:F2}] {message}");

		public static void Register(int level, Action build) => builders[level] = build;

		// the current level's objects go, and the level registered as n is built and started
		public static void Load(int n)
		{
			// Loading destroys nothing and calls no OnDestroy, unlike Unity; the old objects are
			// only dropped from these lists.
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			pendingLevel = -1;
			quit = false;
			level = n;
			Print($"level {n} loaded");
			building = true;
			builders[n]();
			building = false;
			Wake(Behaviours());
		}

		public static void Frame()
		{
			if (quit) return;
			frame++;
			// Each frame advances the clock by a fixed 1/60 second, while Unity's deltaTime
			// follows real frame times.
			time += Time.deltaTime;
			List<MonoBehaviour> all = Behaviours();
			Wake(all);
			foreach (MonoBehaviour b in all)
				if (b.started && b.gameObject.activeInHierarchy) Call(b, "Update");
			foreach (var i in invokes.Where(i => i.at <= time + 1e-6).ToList()) {
				invokes.Remove(i);
				Call(i.owner, i.method);
			}
			foreach (Routine r in routines.ToList()) {
				if (!routines.Contains(r)) continue;
				if (!r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frame && time >= r.at - 1e-6) Step(r);
			}
			if (pendingLevel >= 0 && !quit) Load(pendingLevel);
			Input.EndFrame();
		}

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds * 60f); n > 0 && !quit; n--) Frame();
		}

		public static void SetKey(KeyCode key, bool down)
		{
			if (down) Input.keys.Add(key);
			else Input.keys.Remove(key);
		}

		public static void SetMouseButton(int button, bool down) => Input.buttons[button] = down;
		public static void SetMousePosition(float x, float y) => Input.mousePosition = new Vector3(x, y, 0f);
		public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

		public static string LastAnimation(Animation animation) => animation.last;

		static List<MonoBehaviour> Behaviours() => objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		// Awake of every active script not yet awake, then Start of those not yet started
		static void Wake(List<MonoBehaviour> all)
		{
			foreach (MonoBehaviour b in all) AwakeOne(b);
			foreach (MonoBehaviour b in all) {
				if (!b.awoken || b.started || !b.gameObject.activeInHierarchy) continue;
				b.started = true;
				if (Call(b, "Start") is IEnumerator routine) StartCoroutine(b, routine);
			}
		}

		static void AwakeOne(MonoBehaviour b)
		{
			if (b.awoken || !b.gameObject.activeInHierarchy) return;
			b.awoken = true;
			Call(b, "Awake");
		}

		// an object first activated while the level runs gets its Awake then
		internal static void AwakeTree(GameObject g)
		{
			if (building) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) AwakeOne(b);
			foreach (Transform child in g.transform.children.ToList()) AwakeTree(child.gameObject);
		}

		static object Call(MonoBehaviour b, string method)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			return m == null ? null : Invoke(b, m, null);
		}

		internal static object Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try {
				return m.Invoke(b, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			bool more;
			try {
				more = r.body.MoveNext();
			} catch {
				routines.Remove(r);
				throw;
			}
			if (!more) {
				routines.Remove(r);
				return;
			}
			r.frame = frame;
			// Any yielded value other than WaitForSeconds, a nested coroutine included, resumes
			// the routine on the next frame, whereas Unity waits for a yielded coroutine to
			// finish.
			r.at = r.body.Current is WaitForSeconds w ? time + w.seconds : 0;
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, time + delay));
		internal static void CancelInvoke(MonoBehaviour owner) => invokes.RemoveAll(i => i.owner == owner);
	}
}
