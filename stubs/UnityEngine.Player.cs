// Stand-in for the Unity player's statics (Screen, Time, Input, Application, Debug, Physics) and its
// player loop, which the example's host drives one frame at a time. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Screen
	{
		static int w = 480, h = 320;
		public static int width { get { Ask("width"); return w; } set { w = value; } }
		public static int height { get { Ask("height"); return h; } set { h = value; } }

		// As in Unity, a script's constructor may not ask for the screen size.
		static void Ask(string name)
		{
			if (PlayerLoop.constructing) throw new InvalidOperationException("Screen." + name + " is not allowed in a MonoBehaviour constructor; use Awake or Start");
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60; } }
		public static float fixedDeltaTime { get { return 0.02f; } }
		internal static float time;
	}

	public static class Input
	{
		static readonly Dictionary<string, int> held = new Dictionary<string, int>();
		static readonly HashSet<string> pressed = new HashSet<string>();

		public static bool GetKey(string name) { return held.ContainsKey(name); }
		public static bool GetKeyDown(string name) { return pressed.Contains(name); }

		// For the host: the key is held for the next frames, pressed on the first.
		public static void Hold(string name, int frames) { held[name] = frames; pressed.Add(name); }

		internal static void NextFrame()
		{
			pressed.Clear();
			foreach (string key in new List<string>(held.Keys))
				if (--held[key] <= 0) held.Remove(key);
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }
		internal static int pending = -1;
		// The host's loader builds a level's objects, as the editor's scenes would hold them.
		public static Action<int> loader;

		public static void LoadLevel(int index) { pending = index; }
		public static void OpenURL(string url) { Debug.Log("open URL: " + url); }

		internal static void Load(int index)
		{
			pending = -1;
			loadedLevel = index;
			loader(index);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message == null ? "Null" : Convert.ToString(message, CultureInfo.InvariantCulture));
		}
	}

	public static class Physics
	{
		// The nearest collider box of an active object on a layer in the mask that the ray crosses.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			foreach (GameObject go in PlayerLoop.scene)
			{
				Collider c = go.GetComponent<Collider>();
				float d;
				if (!go.active || c == null || (layerMask & (1 << go.layer)) == 0 || !c.Hit(ray, out d) || d > best) continue;
				best = d;
				hitInfo.point = ray.origin + ray.direction * d;
				hitInfo.collider = c;
			}
			return hitInfo.collider != null;
		}
	}

	public static class PlayerLoop
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();

		// The scene's objects, for the host.
		public static GameObject[] objects { get { return scene.ToArray(); } }

		class Routine { public MonoBehaviour owner; public IEnumerator body; public float resume; }

		// Clears the scene and builds the level at once (the host's start and its tests).
		public static void Load(int level)
		{
			CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			foreach (GameObject go in scene) go.destroyed = true;
			scene.Clear();
			routines.Clear();
			Application.Load(level);
		}

		// A physics step, Start, Update, coroutines, LateUpdate; a level asked for loads at the end.
		public static void Frame()
		{
			foreach (GameObject go in scene.ToArray())
			{
				Rigidbody rb = go.rigidbody;
				if (go.active && rb != null) rb.Step(Time.deltaTime);
			}
			Each("Start");
			Each("Update");
			foreach (Routine r in routines.ToArray())
				if (r.owner.gameObject.destroyed) routines.Remove(r);
				else if (Time.time >= r.resume - 1e-4f) Advance(r);
			Each("LateUpdate");
			Time.time += Time.deltaTime;
			Input.NextFrame();
			if (Application.pending >= 0) Load(Application.pending);
		}

		// Start goes once to each enabled behaviour not yet started; other messages to started ones.
		static void Each(string message)
		{
			bool starting = message == "Start";
			foreach (GameObject go in scene.ToArray())
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.started == starting || !mb.enabled || !go.active || go.destroyed) continue;
					mb.started = true;
					Call(mb, message);
				}
		}

		// Runs a component's constructor as Unity does: an exception is printed and the component
		// keeps what the constructor had set before it.
		internal static bool constructing;
		internal static void Construct(Component c)
		{
			constructing = true;
			try { c.GetType().GetConstructor(Type.EmptyTypes).Invoke(c, null); }
			catch (TargetInvocationException e) { Report(e.InnerException, c, "constructor"); }
			finally { constructing = false; }
		}

		internal static void Remove(GameObject go)
		{
			go.destroyed = true;
			scene.Remove(go);
		}

		// Calls a script's method, public or private; an exception is printed and the frame goes on.
		internal static void Call(Component target, string method, object arg = null)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null) return;
			try
			{
				m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, target, method);
			}
		}

		static void Report(Exception e, Component target, string method)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + target.GetType().Name + "." + method + ")");
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
		}

		static void Advance(Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) { routines.Remove(r); return; }
			}
			catch (Exception e)
			{
				routines.Remove(r);
				Report(e, r.owner, "coroutine");
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resume = Time.time + (wait == null ? Time.deltaTime : wait.seconds);
		}
	}
}
