// The Unity engine: a plain stand-in, not a rebuild. It holds only what the game's scripts in src/
// call, plus the host calls of the Engine class (build settings, frames, keys), so that the example
// host can play the engine's part: it loads scenes, runs Start and Update, coroutines and tweens,
// and sends messages. It renders, plays and opens nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The host's side of the engine: the build settings, one frame at a time, and the keys held.
	/// </summary>
	public static class Engine {
		/// <summary>The scene names in build order; a scene's index is its place here.</summary>
		public static string[] Scenes = new string[0];
		/// <summary>Called with a scene's name when it loads, to fill it with its objects.</summary>
		public static Action<string> FillScene;
		/// <summary>The live objects: the loaded scene's and those kept across loads.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		/// <summary>The last URL that Application.OpenURL was given.</summary>
		public static string OpenedURL;

		internal static int pendingLevel = -1;
		internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static double time;
		static int frame;
		static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		/// <summary>The keys pressed since the last frame: down for that one frame only.</summary>
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode> ();

		public static void Hold (KeyCode key, bool down) {
			if (down && held.Add (key)) pressed.Add (key);
			if (!down) held.Remove (key);
		}

		/// <summary>
		/// One frame: Start on new behaviours, Update on enabled ones, then the coroutines, then the
		/// tweens, then a pending scene load.
		/// </summary>
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			frame++;
			var behaviours = Objects.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();
			foreach (var b in behaviours.Where (b => !b.started)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (var b in behaviours.Where (b => !b.gameObject.destroyed)) {
				Call (b, "Update");
			}
			foreach (var r in routines.ToList ()) {
				if (r.owner.gameObject.destroyed) {
					routines.Remove (r);
				} else if (frame > r.frame && time + 1e-6 >= r.until) {
					routines.Remove (r);
					Resume (r);
				}
			}
			DG.Tweening.DOTween.Step (deltaTime);
			pressed.Clear ();
			if (pendingLevel >= 0) Load ();
		}

		static void Load () {
			int level = pendingLevel;
			pendingLevel = -1;
			foreach (var g in Objects.Where (g => !g.kept).ToList ()) Object.Destroy (g);
			Application.loadedLevel = level;
			Debug.Log ("loaded scene " + level + " " + Scenes[level]);
			FillScene?.Invoke (Scenes[level]);
		}

		/// <summary>Runs a coroutine to its next yield and, unless it ended, keeps it waiting.</summary>
		internal static void Resume (Routine r) {
			bool more = false;
			Try (() => more = r.body.MoveNext ());
			if (!more) return;
			r.until = time + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
			r.frame = frame;
			routines.Add (r);
		}

		static void Call (MonoBehaviour b, string method) {
			var m = b.GetType ().GetMethod (method, Members, null, Type.EmptyTypes, null);
			if (m != null) Try (() => m.Invoke (b, null));
		}

		/// <summary>A script's exception is printed and the frame goes on, as in the engine's console.</summary>
		internal static void Try (Action action) {
			try {
				action ();
			} catch (Exception e) {
				if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Console.WriteLine (e.GetType ().Name + ": " + e.Message);
			}
		}
	}

	class Routine {
		public MonoBehaviour owner;
		public IEnumerator body;
		public double until;
		public int frame;
	}

	public class Object {
		public string name;

		public static void Destroy (Object obj) {
			if (obj is GameObject g && Engine.Objects.Remove (g)) g.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object target) {
			if (target is GameObject g) g.kept = true;
		}

		public override string ToString () {
			return name;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool destroyed;
		internal bool kept;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public static GameObject Find (string name) {
			return Engine.Objects.FirstOrDefault (g => g.activeSelf && g.name == name);
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new () {
			return (T) AddComponent (typeof (T));
		}

		public Component AddComponent (Type type) {
			var c = (Component) Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		/// <summary>Calls the method on each script of this object, private ones too.</summary>
		public void SendMessage (string methodName, object value = null) {
			bool received = false;
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ()) {
				var m = b.GetType ().GetMethod (methodName, Engine.Members);
				if (m == null) continue;
				received = true;
				Engine.Try (() => m.Invoke (b, m.GetParameters ().Length == 0 ? null : new[] { value }));
			}
			if (!received) Debug.LogError ("SendMessage " + methodName + " has no receiver on " + name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 position;
		public Vector3 eulerAngles;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (new Routine { owner = this, body = routine });
		}

		public void StartCoroutine (string methodName) {
			StartCoroutine ((IEnumerator) GetType ().GetMethod (methodName, Engine.Members).Invoke (this, null));
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}
	}

	public class BoxCollider : Component {
		public bool enabled = true;
	}

	public class Sprite : Object {
	}

	public class Camera {
		public static Camera main { get; } = new Camera ();

		/// <summary>A plain camera: the screen point is the world point.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}

		internal static void LogError (string message) {
			Console.WriteLine ("error: " + message);
		}
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		public static Vector3 mousePosition { get; set; }

		public static bool GetKeyDown (KeyCode key) {
			return Engine.pressed.Contains (key);
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		/// <summary>The load takes effect at the end of the frame.</summary>
		public static void LoadLevel (int index) {
			if (index < 0 || index >= Engine.Scenes.Length) Debug.LogError ("scene " + index + " is not in the build settings");
			else Engine.pendingLevel = index;
		}

		public static void LoadLevel (string name) {
			int index = Array.IndexOf (Engine.Scenes, name);
			if (index < 0) Debug.LogError ("scene '" + name + "' is not in the build settings");
			else LoadLevel (index);
		}

		public static void OpenURL (string url) {
			Engine.OpenedURL = url;
			Debug.Log ("open " + url);
		}
	}
}

namespace UnityEngine.UI {
	public class ScrollRect : Behaviour {
		public float horizontalNormalizedPosition;
		public float verticalNormalizedPosition;
	}
}
