// Stand-in for Unity's engine (UnityEngine is not here and is not rebuilt): the host's side. It
// holds the scene, loads levels through the host's loader and runs a frame as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Host {
		internal static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static bool tapped;
		static float tapX, tapY;

		/// <summary>
		/// The build list: level names by index.
		/// </summary>
		public static string[] levels = new string[0];

		/// <summary>
		/// Builds the scene of a level index.
		/// </summary>
		public static Action<int> loader;

		public static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>
		/// What the last GUI pass drew, a line a call.
		/// </summary>
		public static readonly List<string> drawLog = new List<string>();

		public static IDictionary<string, object> prefs { get { return PlayerPrefs.values; } }

		/// <summary>
		/// A tap at that point of the screen for the next frame.
		/// </summary>
		public static void Tap(float x, float y) {
			tapped = true;
			tapX = x;
			tapY = y;
		}

		/// <summary>
		/// That key goes down in the next frame.
		/// </summary>
		public static void Press(KeyCode key) {
			Input.down = key;
		}

		internal static bool Tapped(Rect position) {
			if (!tapped || !position.Contains(tapX, tapY))
				return false;
			tapped = false;
			return true;
		}

		/// <summary>
		/// The scene's objects go and the loader builds the level's.
		/// </summary>
		public static void Load(int level) {
			foreach (GameObject o in objects.ToArray())
				Remove(o);
			destroys.Clear();
			Application.loadedLevel = level;
			Application.loadedLevelName = levels[level];
			Time.timeSinceLevelLoad = 0;
			Console.WriteLine("LoadLevel " + level + " " + levels[level]);
			loader(level);
		}

		static IEnumerable<MonoBehaviour> Live(bool started) {
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (o.activeSelf && c && c is MonoBehaviour && ((MonoBehaviour)c).started == started)
						yield return (MonoBehaviour)c;
		}

		/// <summary>
		/// A pass of OnGUI. A frame with a tap has two, as Unity has one for the tap's event before
		/// the repaint: the tap's buttons act in the first and the draw log keeps the second.
		/// </summary>
		static void GUIPass() {
			drawLog.Clear();
			foreach (MonoBehaviour b in Live(true))
				b.SendMessage("OnGUI");
		}

		static void Remove(Object obj) {
			obj.destroyed = true;
			GameObject o = obj as GameObject;
			if (o != null) {
				objects.Remove(o);
				foreach (Component c in o.components)
					c.destroyed = true;
			}
			else if (obj is Component)
				((Component)obj).gameObject.components.Remove((Component)obj);
		}

		/// <summary>
		/// One frame of that many seconds: Start, Update, invokes, coroutines, rendering and OnGUI,
		/// then the frame's destroys and level load.
		/// </summary>
		public static void Step(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Time.frameCount++;
			foreach (MonoBehaviour b in Live(false)) {
				b.started = true;
				b.SendMessage("Start");
			}
			foreach (MonoBehaviour b in Live(true))
				b.SendMessage("Update");
			foreach (MonoBehaviour b in Live(true))
				b.RunInvokes();
			foreach (MonoBehaviour b in Live(true))
				b.StepCoroutines();
			foreach (GameObject o in objects.Where(o => o.activeSelf).ToArray())
				foreach (Camera camera in o.components.OfType<Camera>()) {
					Camera.current = camera;
					foreach (MonoBehaviour b in Live(true))
						b.SendMessage("OnWillRenderObject");
				}
			if (tapped)
				GUIPass();
			tapped = false;
			GUIPass();
			Input.down = KeyCode.None;
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
				if (d.Value <= Time.time) {
					destroys.Remove(d);
					Remove(d.Key);
				}
			int level = Application.pending;
			Application.pending = -1;
			if (level >= 0)
				Load(level);
		}
	}
}
