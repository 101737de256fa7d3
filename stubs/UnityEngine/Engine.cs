// Stands in for Unity 4's player: Application, Screen, Time, Input, and the loop (Engine) that loads levels, runs frames and sends messages.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Only these five keys exist here, so any other key name fails to parse; Unity's KeyCode has
	/// many more values.
	/// </summary>
	public enum KeyCode { Escape, A, D, LeftArrow, RightArrow }

	public static class Application
	{
		public static void LoadLevelAdditive (string name) { Engine.levels.Add (name); }
		public static void Quit () { Engine.QuitRequested = true; }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale { get; set; }
	}

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode> (), released = new HashSet<KeyCode> ();
		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return released.Contains (key); }
	}

	public static class Engine
	{
		public const float FrameTime = 0.02f;
		public static TextWriter Out = System.Console.Out;
		public static bool QuitRequested;
		internal static List<GameObject> scene = new List<GameObject> ();
		internal static List<string> levels = new List<string> ();
		internal static bool loading;
		private static (GameObject target, string message) mouse;
		private static List<Object> doomed = new List<Object> ();
		private static List<(MonoBehaviour target, string method, float due)> invokes = new List<(MonoBehaviour, string, float)> ();
		private static Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo> ();

		// Opens the first level on a new scene at the given screen size; what was there before counts as destroyed.
		public static void Open (string level, int width, int height)
		{
			foreach (GameObject g in scene.ToList ()) {
				Kill (g);
			}
			scene.Clear ();
			levels.Clear ();
			doomed.Clear ();
			invokes.Clear ();
			Input.held.Clear ();
			Input.released.Clear ();
			QuitRequested = false;
			Screen.width = width;
			Screen.height = height;
			Time.time = 0;
			Time.timeScale = 1;
			Load (level);
			EndOfFrame ();
		}

		// One frame: Start for new scripts, the mouse, physics, Update, due invokes, then destroys and level loads.
		public static void Frame ()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> fresh;
			while ((fresh = Scripts ().Where (m => !m.started).ToList ()).Count > 0) {
				foreach (MonoBehaviour m in fresh) {
					m.started = true;
					Send (m, "Start");
				}
			}
			// Here any active target gets the message; Unity sends mouse messages only to objects
			// with a collider or GUI element under the pointer.
			if (mouse.target && mouse.target.activeInHierarchy) {
				SendMessage (mouse.target, mouse.message);
			}
			mouse = (null, null);
			Rigidbody2D.Step (Time.deltaTime);
			foreach (MonoBehaviour m in Scripts ()) {
				if (m.started && m.gameObject.activeInHierarchy) {
					Send (m, "Update");
				}
			}
			foreach (var call in invokes.Where (c => c.due <= Time.time + 1e-4f).ToList ()) {
				invokes.Remove (call);
				if (call.target) {
					Send (call.target, call.method);
				}
			}
			EndOfFrame ();
			Input.released.Clear ();
		}

		public static void Press (KeyCode key)
		{
			Input.held.Add (key);
			Frame ();
		}

		public static void Release (KeyCode key)
		{
			Input.held.Remove (key);
			Input.released.Add (key);
			Frame ();
		}

		// A frame in which a mouse press or release goes to the object, if it is active.
		public static void Mouse (GameObject target, string message)
		{
			mouse = (target, message);
			Frame ();
		}

		public static IEnumerable<GameObject> Live () { return scene.Where (g => g.activeInHierarchy); }

		// The active object of that name, else an inactive one.
		public static GameObject Any (string name)
		{
			return GameObject.Find (name) ?? scene.FirstOrDefault (g => g.name == name);
		}

		public static IEnumerable<GameObject> Tree (GameObject root)
		{
			return new[] { root }.Concat (root.transform.children.ToList ().SelectMany (t => Tree (t.gameObject)));
		}

		public static void SendMessage (GameObject target, string message, object argument = null)
		{
			foreach (MonoBehaviour m in target.components.OfType<MonoBehaviour> ().ToList ()) {
				Send (m, message, argument);
			}
		}

		internal static bool Handles (MonoBehaviour m, string message) { return Method (m, message) != null; }

		internal static void Wake (IEnumerable<GameObject> objects)
		{
			foreach (GameObject g in objects.ToList ()) {
				foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour> ().ToList ()) {
					if (g.activeInHierarchy) {
						Wake (m);
					}
				}
			}
		}

		internal static void Wake (MonoBehaviour m)
		{
			if (!m.awoken) {
				m.awoken = true;
				Send (m, "Awake");
			}
			if (m.enabled) {
				Send (m, "OnEnable");
			}
		}

		internal static void Invoke (MonoBehaviour target, string method, float delay) { invokes.Add ((target, method, Time.time + delay)); }

		internal static void Destroy (Object o)
		{
			if (o) {
				doomed.Add (o);
			}
		}

		// The copy keeps every field value and the children, is named "<name>(Clone)" and is active in the scene.
		internal static Object Instantiate (Object original)
		{
			GameObject source = (original as GameObject) ?? ((Component)original).gameObject;
			GameObject copy = Copy (source, null);
			copy.name = source.name + "(Clone)";
			copy.activeSelf = true;
			Wake (Tree (copy));
			return original is GameObject ? copy : copy.components [source.components.IndexOf ((Component)original)];
		}

		private static GameObject Copy (GameObject source, Transform parent)
		{
			GameObject g = new GameObject (source.name);
			g.activeSelf = source.activeSelf;
			g.transform.parent = parent;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localEulerAngles = source.transform.localEulerAngles;
			g.transform.localScale = source.transform.localScale;
			g.components.AddRange (source.components.Skip (1).Select (c => c.CopyTo (g)));
			foreach (Transform child in source.transform.children) {
				Copy (child.gameObject, g.transform);
			}
			return g;
		}

		private static IEnumerable<MonoBehaviour> Scripts ()
		{
			return Live ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (m => m.awoken && m.enabled).ToList ();
		}

		private static MethodInfo Method (MonoBehaviour m, string name)
		{
			var key = (m.GetType (), name);
			if (!methods.ContainsKey (key)) {
				methods [key] = key.Item1.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault (f => f.Name == name && f.GetParameters ().Length <= 1);
			}
			return methods [key];
		}

		// Messages go by name, private methods included; what a script throws is printed and play goes on.
		private static void Send (MonoBehaviour m, string name, object argument = null)
		{
			MethodInfo f = Method (m, name);
			try {
				// A message method written as an iterator only returns an enumerator that is
				// dropped, so its body never runs here; Unity starts Start as a coroutine.
				f?.Invoke (m, f.GetParameters ().Length == 0 ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				Out.WriteLine ("Exception in " + m.GetType ().Name + "." + name + ": " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}

		private static void Load (string level)
		{
			int first = scene.Count;
			loading = true;
			Levels.Make (level);
			loading = false;
			Wake (scene.Skip (first));
		}

		private static void EndOfFrame ()
		{
			foreach (Object o in doomed.ToList ()) {
				Kill (o);
			}
			doomed.Clear ();
			while (levels.Count > 0) {
				string level = levels [0];
				levels.RemoveAt (0);
				Load (level);
			}
		}

		// A GameObject takes its children with it; a component goes alone.
		private static void Kill (Object o)
		{
			GameObject g = o as GameObject;
			Component c = o as Component;
			// Destroying a Transform is silently skipped here; Unity refuses it with an error.
			if (o.destroyed || o is Transform) {
				return;
			}
			// Destroyed scripts get no OnDisable or OnDestroy here, unlike Unity, which calls
			// both.
			if (g != null) {
				foreach (Transform child in g.transform.children.ToList ()) {
					Kill (child.gameObject);
				}
				g.transform.parent = null;
				scene.Remove (g);
				g.components.ForEach (k => k.destroyed = true);
			} else if (c != null) {
				c.gameObject.components.Remove (c);
			}
			o.destroyed = true;
		}
	}
}
