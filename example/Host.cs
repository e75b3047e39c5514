// The example host, the game's start: it plays the Unity engine's part on the stand-in of stubs/.
// It sets the build settings to the scenes of scenes.txt, fills each scene as that table says,
// loads MainMenu and runs the game from the commands typed on standard input, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public class Host {

	/// <summary>
	/// One parsed row of scenes.txt: the script object's type name, its field links as name and
	/// object pairs, the objects with their component type names, the tap table from object name to
	/// message, and the names that start hidden.
	/// </summary>
	class Scene {
		public string script;
		public string[][] fields;
		public (string name, string[] components)[] objects;
		public Dictionary<string, string> taps;
		public string[] hidden;
	}

	const string Usage = "usage: tap NAME | pick NAME SPRITE | drag OBJECT X Y | back | wait SECONDS | load SCENE | show";
	readonly Dictionary<string, Scene> scenes = new Dictionary<string, Scene> ();
	/// <summary>
	/// Set by Fill and cleared at the start of each Frame, so Frame can tell whether this frame
	/// loaded a scene.
	/// </summary>
	bool filled;

	public static void Main () {
		var host = new Host ();
		// The first load runs like a typed command: it is queued, performed at the end of the
		// frame, and a second frame starts the menu's scripts.
		host.Run ("load MainMenu");
		for (string line; (line = Console.ReadLine ()) != null;) host.Run (line);
	}

	public Host () {
		var names = new List<string> ();
		// Rows come from the program's own directory; lines starting with '#' and blank lines are
		// skipped, and row order is build order, so the first row is scene 0.
		foreach (var line in File.ReadAllLines (Path.Combine (AppContext.BaseDirectory, "scenes.txt"))) {
			if (line.StartsWith ("#") || line.Trim () == "") continue;
			// Five columns are expected, for example 'A | S f=o | o: tk2dSprite; p | p>Go | p'
			// gives script S with field f linked to o, objects o and p, a tap on p sending Go, and
			// p hidden; an empty script column leaves script null.
			var column = line.Split ('|').Select (c => c.Trim ()).ToArray ();
			var script = Words (column[1]);
			names.Add (column[0]);
			scenes.Add (column[0], new Scene {
				script = script.FirstOrDefault (),
				fields = script.Skip (1).Select (f => f.Split ('=')).ToArray (),
				objects = column[2].Split (';', StringSplitOptions.RemoveEmptyEntries).Select (o => o.Split (':'))
					.Select (o => (o[0].Trim (), o.Length > 1 ? Words (o[1]) : new string[0])).ToArray (),
				taps = Words (column[3]).Select (t => t.Split ('>')).ToDictionary (t => t[0], t => t[1]),
				hidden = Words (column[4]),
			});
		}
		Engine.Scenes = names.ToArray ();
		// Engine.Load calls Fill with the scene's name after destroying the objects not kept
		// across loads.
		Engine.FillScene = Fill;
	}

	/// <summary>
	/// Each case needs its exact word count and invariant-culture numbers, so 'wait 1,5' or a bare
	/// 'tap' falls through to the usage line.
	/// </summary>
	public void Run (string command) {
		var w = Words (command);
		float x = 0, y = 0;
		switch (w.FirstOrDefault ()) {
		case "tap" when w.Length == 2:
			Tap (w[1]);
			Frame ();
			break;
		case "pick" when w.Length == 3:
			Send (w[1], new Sprite { name = w[2] });
			Frame ();
			break;
		case "drag" when w.Length == 4 && Number (w[2], out x) && Number (w[3], out y):
			Input.mousePosition = new Vector3 (x, y, 0);
			Find (w[1])?.SendMessage ("OnMouseDrag");
			Frame ();
			break;
		case "back" when w.Length == 1:
			Frame (true);
			break;
		case "wait" when w.Length == 2 && Number (w[1], out x):
			// Seconds are rounded to frames of 1/60 s, so 0.9 gives 54 and 0.25 gives 15; 1/120 s
			// or less runs none, and no extra frame is added after a load here.
			for (int i = (int) Math.Round (x * 60); i > 0; i--) Engine.Frame (1 / 60f);
			break;
		case "load" when w.Length == 2:
			// LoadLevel only queues the scene, or logs an unknown name; the frame that follows
			// performs the load.
			Application.LoadLevel (w[1]);
			Frame ();
			break;
		case "show" when w.Length == 1:
			Show ();
			break;
		default:
			Console.WriteLine (Usage);
			break;
		}
	}

	/// <summary>
	/// Runs one frame of 1/60 s, with Escape held or not; where it loads a scene, one more, so that
	/// the new scene's scripts have started before the next command.
	/// </summary>
	void Frame (bool escape = false) {
		filled = false;
		// Escape counts as pressed for this frame only, since Engine clears pressed at the end of
		// the frame; releasing it afterwards lets the next back press it again.
		Engine.Hold (KeyCode.Escape, escape);
		Engine.Frame (1 / 60f);
		Engine.Hold (KeyCode.Escape, false);
		if (filled) Engine.Frame (1 / 60f);
	}

	Scene Current => scenes[Engine.Scenes[Application.loadedLevel]];

	/// <summary>A tap on an object of the table reaches the script only while its button or collider is on.</summary>
	void Tap (string name) {
		// An object missing from the tap table sends its own name as the message; an object in it
		// that has neither a button nor a collider never sends.
		if (!Current.taps.TryGetValue (name, out var message)) {
			Send (name);
		} else {
			var g = Find (name);
			if (g?.GetComponent<tk2dButton> ()?.enabled == true || g?.GetComponent<BoxCollider> ()?.enabled == true) Send (message);
		}
	}

	void Send (string message, object value = null) {
		if (Current.script == null) Console.WriteLine ("this scene has no script");
		else Find (Current.script)?.SendMessage (message, value);
	}

	static GameObject Find (string name) {
		var g = GameObject.Find (name);
		if (g == null) Console.WriteLine ("no object " + name + " here");
		return g;
	}

	void Fill (string name) {
		filled = true;
		var scene = scenes[name];
		// Objects are created in table order before the script object, so its field links can find
		// them; each sprite first shows the sprite named after its object.
		foreach (var (objectName, components) in scene.objects) {
			var g = new GameObject (objectName);
			foreach (var c in components) g.AddComponent (Type (c));
			g.GetComponent<tk2dSprite> ()?.SetSprite (objectName);
			if (scene.hidden.Contains (objectName)) g.transform.localScale = new Vector3 (0, 0, 0);
		}
		if (scene.script == null) return;
		var script = new GameObject (scene.script).AddComponent (Type (scene.script));
		// Each field link is set by reflection to the active object of that name, or to null if
		// none is found.
		foreach (var f in scene.fields) script.GetType ().GetField (f[0]).SetValue (script, GameObject.Find (f[1]));
	}

	static Type Type (string name) {
		// Takes the first type with that simple name, from the engine's assembly and then
		// GameManager's; no match throws.
		return typeof (GameObject).Assembly.GetTypes ().Concat (typeof (GameManager).Assembly.GetTypes ()).First (t => t.Name == name);
	}

	static void Show () {
		Console.WriteLine ("scene " + Application.loadedLevel + " " + Engine.Scenes[Application.loadedLevel]);
		foreach (var g in Engine.Objects) {
			var line = g.name + (g.activeSelf ? " active" : " inactive") + " scale " + g.transform.localScale + " at " + g.transform.position;
			var sprite = g.GetComponent<tk2dSprite> ();
			if (sprite != null) line += " sprite " + sprite.CurrentSprite?.name;
			var audio = g.GetComponent<AudioSource> ();
			if (audio != null) line += (audio.isPlaying ? " playing" : " silent") + " volume " + audio.volume.ToString (CultureInfo.InvariantCulture);
			var particles = g.GetComponent<ParticleSystem> ();
			if (particles != null) line += particles.isPlaying ? " playing" : " still";
			var button = g.GetComponent<tk2dButton> ();
			if (button != null) line += button.enabled ? " enabled" : " disabled";
			var collider = g.GetComponent<BoxCollider> ();
			if (collider != null) line += collider.enabled ? " enabled" : " disabled";
			Console.WriteLine (line);
		}
		var m = GameManager.Instance;
		var parts = new[] { ("box", m.box_g), ("lid", m.open_g), ("clip", m.clip_g), ("eyes", m.eye_g), ("nose", m.nos_g), ("mouth", m.mosh_g) };
		Console.WriteLine ("GameManager: " + string.Join (", ", parts.Select (p => p.Item1 + " " + (p.Item2 ?? "-"))));
	}

	static string[] Words (string text) {
		// Only spaces separate words; runs of them collapse, and tabs are not separators.
		return text.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	}

	static bool Number (string text, out float value) {
		return float.TryParse (text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}
}
