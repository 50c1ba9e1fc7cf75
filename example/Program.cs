// The host's part, which Unity does for the game: it gives the engine stand-in the build list and
// a loader that builds each scene from the project's classes, opens the title menu, then runs the
// commands read from standard input (or from the file named as the argument), one a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

static class Program {
	/// <summary>
	/// Every command that advances the game steps one frame of this many seconds, and wait turns
	/// its seconds into a whole number of these frames.
	/// </summary>
	const float Frame = 0.1f;

	static void Main(string[] args) {
		// Build list by index: 0 is title, 1 to 13 are level1 to level13, 14 is help, 15 is manue
		// and 16 is water. Build switches on these indexes.
		Host.levels = new[] { "title" }.Concat(Enumerable.Range(1, 13).Select(i => "level" + i))
			.Concat(new[] { "help", "manue", "water" }).ToArray();
		Host.loader = Build;
		// One frame right after the title loads runs Start and the first OnGUI, so the draw log
		// already holds the menu before the first command.
		Host.Load(0);
		Host.Step(Frame);
		TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
		for (string line; (line = input.ReadLine()) != null; ) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// Blank lines and lines whose first word starts with # are skipped without being
			// echoed.
			if (words.Length == 0 || words[0].StartsWith("#"))
				continue;
			Console.WriteLine("> " + line.Trim());
			string error = Run(words);
			if (error != null)
				Console.WriteLine(error);
		}
	}

	/// <summary>
	/// Runs one command; returns what is wrong with it, or null.
	/// </summary>
	static string Run(string[] words) {
		string arg = words.Length > 1 ? words[1] : null;
		float x, y;
		switch (words[0]) {
		case "load":
			int level;
			// A number is taken as an index and anything else as a scene name. "load level3" gives
			// 3, and an unknown name gives -1 from IndexOf, which the range check below rejects.
			if (!int.TryParse(arg, out level))
				level = Array.IndexOf(Host.levels, arg);
			if (level < 0 || level >= Host.levels.Length)
				return "no scene " + arg;
			Host.Load(level);
			Host.Step(Frame);
			return null;
		case "pref":
			if (words.Length < 3)
				return "pref needs KEY VALUE";
			int number;
			// A whole-number value is stored as an int and anything else as a string of every
			// remaining word. So "pref animaltyoe elephant" stores a string, and GetInt on that
			// key then reads 0.
			if (int.TryParse(words[2], out number))
				PlayerPrefs.SetInt(arg, number);
			else
				PlayerPrefs.SetString(arg, string.Join(" ", words.Skip(2)));
			return null;
		case "wait":
			if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out x) || x < 0)
				return "wait needs SECONDS";
			// The frame count is rounded. "wait 1.26" steps 13 frames, and a wait under half a
			// frame steps none.
			for (int i = (int)Math.Round(x / Frame); i > 0; i--)
				Host.Step(Frame);
			return null;
		case "click":
			if (words.Length < 3 || !float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out x)
				|| !float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
				return "click needs X Y";
			Host.Tap(x, y);
			Host.Step(Frame);
			return null;
		case "key":
			KeyCode key;
			// Enum.TryParse also accepts numbers, so IsDefined turns away numbers outside the
			// enum. None is refused because Input treats it as no key down.
			if (!Enum.TryParse(arg, out key) || !Enum.IsDefined(key) || key == KeyCode.None)
				return "no key " + arg;
			Host.Press(key);
			Host.Step(Frame);
			return null;
		case "shoot":
		case "miss":
			// The first object in the scene whose name matches exactly.
			GameObject target = Host.objects.Find(o => o.name == arg);
			if (target == null)
				return "no object " + arg + " in the scene";
			GameObject bullet = new GameObject("Bullet");
			bullet.tag = "Bullet";
			// A hit puts the bullet on the target and sends OnCollisionEnter straight to the
			// target's behaviours. The bullet is then queued for removal at the end of this
			// frame's Step.
			if (words[0] == "shoot") {
				bullet.transform.position = target.transform.position;
				target.SendMessage("OnCollisionEnter", new Collision(bullet.transform));
				GameObject.Destroy(bullet);
			}
			else {
				// A miss leaves the bullet 5 units off along x for one second and sends no
				// collision message.
				bullet.transform.position = target.transform.position + new Vector3(5, 0, 0);
				GameObject.Destroy(bullet, 1);
			}
			Host.Step(Frame);
			return null;
		case "show":
			// The draw log holds only the last GUI pass, so it shows what the latest frame drew.
			foreach (string drawn in Host.drawLog)
				Console.WriteLine("drawn: " + drawn);
			foreach (GameObject o in Host.objects)
				Console.WriteLine("object: {0}, tag {1}, {2}, at {3}{4}", o.name, o.tag, o.activeSelf ? "active" : "inactive",
					o.transform.position, o.animation ? ", playing " + o.animation.playing : "");
			Console.WriteLine("HEALTH {0}, currentscore {1}", gui_script.HEALTH, gui_script.currentscore);
			foreach (var pref in Host.prefs)
				Console.WriteLine("pref: {0} = {1}", pref.Key, pref.Value);
			return null;
		default:
			return "unknown command " + words[0];
		}
	}

	/// <summary>
	/// Builds a level's scene and sets what the Inspector would.
	/// </summary>
	static void Build(int level) {
		// Index 14 matches no branch and so loads an empty scene.
		if (level == 0) {
			GameObject menu = new GameObject("Menu");
			menu.AddComponent<live_manue>();
			menu.AddComponent<AudioSource>().Play();
		}
		else if (level <= 13)
			BuildLevel();
		else if (level == 15) {
			GameObject start = new GameObject("Start");
			play screen = start.AddComponent<play>();
			start.AddComponent<AudioSource>();
			// Each texture field gets a texture named after the field, so the draw log shows which
			// field was drawn.
			Blanks(screen, "playbutton", "playbuttonh", "playbuttonO", "share", "help");
			screen.otherclip = new AudioClip { name = "otherclip" };
		}
		else if (level == 16) {
			// A camera is needed because Step sends OnWillRenderObject once for each active
			// camera. Tile is parented to Lake, while Pond carries the water parts on the same
			// object with no parent.
			new GameObject("Main Camera").AddComponent<Camera>();
			GameObject lake = new GameObject("Lake");
			lake.AddComponent<PlanarReflection>();
			lake.AddComponent<WaterBase>();
			GameObject tile = new GameObject("Tile");
			tile.transform.parent = lake.transform;
			tile.AddComponent<WaterTile>();
			GameObject pond = new GameObject("Pond");
			pond.AddComponent<WaterBase>();
			pond.AddComponent<WaterTile>();
		}
	}

	static void BuildLevel() {
		GameObject hud = new GameObject("HUD");
		gui_script gui = hud.AddComponent<gui_script>();
		hud.AddComponent<AudioSource>().Play();
		Blanks(gui, "h01", "h02", "h03", "h04", "h05", "h06", "h07", "h08", "h09", "h10", "h11", "h12", "fir", "zoom");
		gui.SliderSkin = new GUISkin { name = "SliderSkin" };
		Transform player = new GameObject("Player").transform;
		player.gameObject.AddComponent<AudioSource>();
		// Put places objects at height 0. For i from 1 to 5, 20 * i - 60 gives -40, -20, 0, 20 and
		// 40.
		Put("Joystick", "joyestack", 0, 0);
		Put("Gun", "gun", 0, 0);
		for (int i = 1; i <= 5; i++)
			Animal<elephantscript>(Put("Elephant" + i, "EL1", 20 * i - 60, 60), player);
		for (int i = 1; i <= 5; i++)
			Animal<Loinscript>(Put("Lion" + i, "lion", 20 * i - 60, -60), player);
		for (int i = 1; i <= 5; i++) {
			Put("Stag" + i, "stag", 80, 20 * i - 60);
			Put("Wolf" + i, "wolf", -80, 20 * i - 60);
		}
		Animal<dianasor_script>(Put("Dinosaur", "Untagged", 0, 120), player);
	}

	static GameObject Put(string name, string tag, float x, float z) {
		GameObject o = new GameObject(name);
		o.tag = tag;
		o.transform.position = new Vector3(x, 0, z);
		return o;
	}

	/// <summary>
	/// The animal's Target is the player; DistBull starts at 100, the value devalue keeps.
	/// </summary>
	static void Animal<T>(GameObject animal, Transform player) where T : MonoBehaviour, new() {
		animal.AddComponent<Animation>();
		T script = animal.AddComponent<T>();
		Set(script, "Target", player);
		Set(script, "tex", new Texture2D { name = "tex" });
		Set(script, "DistBull", 100);
	}

	static void Blanks(object script, params string[] fields) {
		foreach (string field in fields)
			Set(script, field, new Texture2D { name = field });
	}

	static void Set(object script, string field, object value) {
		// GetField finds public fields only. A name with no such field makes GetField return null,
		// and SetValue then throws.
		script.GetType().GetField(field).SetValue(script, value);
	}
}
