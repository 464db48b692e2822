// Stand-in for the host part of the Unity engine: the scenes, the frame loop, coroutines and
// trigger contacts. The host (example/, tests/) builds scenes in code and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Each Frame is exactly one 0.02 s step with one FixedUpdate per script, unlike Unity, where
	/// fixed steps per frame vary. Any overlap where either collider has a Rigidbody2D sends
	/// OnTriggerEnter2D, since there is no isTrigger flag.
	/// </summary>
	public static class Engine {
		public const float step = 0.02f;// one frame, and one fixed step
		public static readonly Dictionary<string, Action> scenes = new();
		public static string scene;
		public static bool quit;
		internal static readonly List<GameObject> objects = new();
		internal static int frames;
		internal static string next;
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> routines = new();
		static HashSet<(Collider2D, Collider2D)> touching = new();

		public static void Say(string line) => Console.WriteLine(line);
		public static IEnumerable<GameObject> active => objects.Where(o => o.activeInHierarchy);

		// The app is launched: time, settings and input start over.
		public static void Start(string name) {
			frames = 0;
			quit = false;
			PlayerPrefs.DeleteAll();
			Input.touchCount = 0;
			Array.Clear(Input.buttons);
			Input.keys.Clear();
			Load(name);
		}

		static void Load(string name) {
			foreach (var o in objects) o.destroyed = true;
			objects.Clear();
			routines.Clear();
			touching.Clear();
			next = null;
			scene = name;
			scenes[name]();
			Starts(Behaviours());// before any input reaches the new scene
		}

		public static void Run(float seconds) {
			for (int i = 0; i < Math.Round(seconds / step); i++) Frame();
		}

		public static void Frame() {
			var behaviours = Behaviours();
			Starts(behaviours);
			foreach (var b in behaviours) Call(b, "FixedUpdate");
			Contacts();
			foreach (var b in behaviours) Call(b, "Update");
			foreach (var r in routines.ToList()) {
				if (!r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (Time.time >= r.at) {
					routines.Remove(r);
					StartCoroutine(r.owner, r.routine);
				}
			}
			frames++;
			objects.RemoveAll(o => o.destroyed);
			if (next != null) Load(next);
		}

		static List<MonoBehaviour> Behaviours() => active.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

		static void Starts(List<MonoBehaviour> behaviours) {
			foreach (var b in behaviours.Where(b => !b.started && b.gameObject.activeInHierarchy)) {
				b.started = true;
				Call(b, "Start");
			}
		}

		// Runs the routine to its next yield.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext()) routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		static void Contacts() {
			var colliders = active.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
			var bodies = colliders.Select(c => c.gameObject.GetComponent<Rigidbody2D>() != null).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					var (a, b) = (colliders[i], colliders[j]);
					if ((!bodies[i] && !bodies[j]) || !a.Overlaps(b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					foreach (var m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, "OnTriggerEnter2D", b);
					foreach (var m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Call(m, "OnTriggerEnter2D", a);
				}
			touching = now;
		}

		static void Call(MonoBehaviour b, string method, params object[] args) {
			if (!b.gameObject.activeInHierarchy) return;
			b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
