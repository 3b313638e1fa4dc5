// Stands in for the Unity engine's player loop; not part of Unity's API. It holds the scene and runs
// its frames as ../shared/PLAN.md lays out, and has the few members that the example needs to build
// levels and play them: open a level, step a frame, set the input, make and end a contact, and read
// what happened (Log) and what was drawn (Drawn).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Frame = 0.02f;
		public static readonly List<string> Log = new List<string>();
		public static readonly List<string> Drawn = new List<string>();
		public static Action<int> BuildLevel;
		public static bool Quit { get; internal set; }
		/// <summary>Scaled seconds since the level opened.</summary>
		public static double Clock { get; private set; }
		public static IEnumerable<GameObject> Objects => scene;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly HashSet<string> keys = new HashSet<string>();
		internal static int touches;
		internal static string clicked;
		internal static int? nextLevel;
		static bool building;
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>A coroutine (routine) or an InvokeRepeating (method), due at a scaled time.</summary>
		class Timer
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public double due;
			public float rate;
		}

		internal static void Say(string line)
		{
			if (!building)
				Log.Add(line);
		}

		internal static string Word(bool value) => value ? "true" : "false";

		public static void Open(int level)
		{
			scene.Clear();
			timers.Clear();
			contacts.Clear();
			Clock = 0;
			nextLevel = null;
			Say("level " + level);
			building = true;
			BuildLevel(level);
			building = false;
		}

		public static void Key(string name) => keys.Add(name);

		public static void Touch() => touches = 1;

		public static void Tilt(float x) => Input.acceleration = new Vector3(x, 0, 0);

		public static void Click(string texture) => clicked = texture;

		public static void Trigger(GameObject a, GameObject b)
		{
			SendAll(a, "OnTriggerEnter", b.GetComponent<Collider>());
			SendAll(b, "OnTriggerEnter", a.GetComponent<Collider>());
		}

		/// <summary>A solid contact: Enter now, Stay at each physics step until Leave.</summary>
		public static void Contact(GameObject a, GameObject b)
		{
			contacts.Add((a, b));
			Collide("OnCollisionEnter", a, b);
		}

		public static void Leave()
		{
			foreach (var (a, b) in contacts)
				Collide("OnCollisionExit", a, b);
			contacts.Clear();
		}

		public static void Step()
		{
			Time.deltaTime = Frame * Time.timeScale;
			foreach (var behaviour in Running(false))
			{
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			if (Time.timeScale > 0)
			{
				foreach (var behaviour in Running(true))
					Send(behaviour, "FixedUpdate");
				foreach (var (a, b) in contacts.ToList())
					Collide("OnCollisionStay", a, b);
			}
			foreach (var behaviour in Running(true))
				Send(behaviour, "Update");
			Clock += Time.deltaTime;
			foreach (var timer in timers.Where(t => t.due <= Clock + 1e-4).ToList())
			{
				if (timer.owner.destroyed)
					continue;
				if (timer.routine != null)
				{
					timers.Remove(timer);
					Advance(timer.owner, timer.routine);
					continue;
				}
				timer.due += timer.rate;
				Send(timer.owner, timer.method);
			}
			Drawn.Clear();
			foreach (var behaviour in Running(true))
				Send(behaviour, "OnGUI");
			keys.Clear();
			touches = 0;
			clicked = null;
			scene.RemoveAll(g => g.destroyed);
			foreach (var gameObject in scene)
				gameObject.components.RemoveAll(c => c.destroyed);
			timers.RemoveAll(t => t.owner.destroyed);
			contacts.RemoveAll(c => c.a.destroyed || c.b.destroyed);
			if (nextLevel != null)
				Open(nextLevel.Value);
		}

		internal static void Advance(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				timers.Add(new Timer { owner = owner, routine = routine, due = Clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0) });
		}

		internal static void Repeat(MonoBehaviour owner, string method, float time, float rate) =>
			timers.Add(new Timer { owner = owner, method = method, due = Clock + time, rate = rate });

		/// <summary>Read as it goes, so that a behaviour disabled earlier in the frame is passed over.</summary>
		static IEnumerable<MonoBehaviour> Running(bool started) => scene.ToList().Where(g => g.active)
			.SelectMany(g => g.components).OfType<MonoBehaviour>()
			.Where(b => b.enabled && !b.destroyed && b.started == started);

		static void Collide(string message, GameObject a, GameObject b)
		{
			SendAll(a, message, new Collision { gameObject = b });
			SendAll(b, message, new Collision { gameObject = a });
		}

		/// <summary>Contact messages reach disabled behaviours too, as in the engine.</summary>
		static void SendAll(GameObject gameObject, string message, object argument)
		{
			foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().Where(b => !b.destroyed).ToList())
				Send(behaviour, message, argument);
		}

		/// <summary>Calls the message by name, public or not; an IEnumerator it returns runs as a coroutine.</summary>
		static void Send(MonoBehaviour behaviour, string message, object argument = null)
		{
			var key = (behaviour.GetType(), message);
			if (!messages.TryGetValue(key, out var method))
				messages[key] = method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			var parameters = method.GetParameters().Length == 0 ? null : new[] { argument };
			if (method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, parameters, null) is IEnumerator routine)
				Advance(behaviour, routine);
		}
	}
}
