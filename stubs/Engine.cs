// A stand-in for the game engine's frame loop: the host part through which the example and the
// tests do what the engine and its scenes would. It is not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(MonoBehaviour script, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static readonly List<(Object target, double due)> destroyQueue = new List<(Object, double)>();
		internal static double time, sinceLevelLoad;
		internal static int frame;
		const double Epsilon = 1e-6;

		// Host part: names a layer for LayerMask.NameToLayer.
		public static readonly Dictionary<string, int> layers = new Dictionary<string, int>();

		// Host part: one frame of 1/60 s times Time.timeScale.
		public static void Step () {
			// Each frame is a fixed 1/60 s times timeScale, unlike Unity, whose deltaTime follows
			// real frame time.
			double delta = Time.timeScale / 60.0;
			Time.deltaTime = (float)delta;
			time += delta;
			sinceLevelLoad += delta;
			frame++;
			Debug.lines.Clear();
			foreach (MonoBehaviour script in Live())
				if (!script.started) {
					script.started = true;
					script.Call("Start");
				}
			foreach (MonoBehaviour script in Live())
				if (script.started)
					script.Call("Update");
			foreach (Coroutine coroutine in coroutines.ToArray())
				if (!coroutine.owner || !coroutine.owner.gameObject.activeInHierarchy)
					coroutines.Remove(coroutine);
				else if (coroutines.Contains(coroutine) && frame >= coroutine.resumeFrame && time >= coroutine.resumeAt - Epsilon)
					coroutine.Resume();
			foreach (var invoke in invokes.ToArray())
				if (time >= invoke.due - Epsilon) {
					invokes.Remove(invoke);
					if (invoke.script)
						invoke.script.Call(invoke.method);
				}
			foreach (MonoBehaviour script in Live())
				if (script.started)
					script.Call("LateUpdate");
			GUI.drawn.Clear();
			// OnGUI runs once per frame here; Unity may call it several times a frame, once per
			// GUI event.
			foreach (MonoBehaviour script in Live())
				if (script.started) {
					GUI.color = Color.white;
					script.Call("OnGUI");
				}
			Event.current.type = EventType.Repaint;
			foreach (var entry in destroyQueue.ToArray())
				if (time >= entry.due - Epsilon) {
					destroyQueue.Remove(entry);
					entry.target.DestroyNow();
				}
			Input.keysDown.Clear();
		}

		static IEnumerable<MonoBehaviour> Live () {
			foreach (MonoBehaviour script in scripts.ToArray())
				if (script && script.enabled && script.gameObject.activeInHierarchy)
					yield return script;
		}

		// Host part: Step() for seconds times 60 frames.
		public static void Run (float seconds) {
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
				Step();
		}

		// Host part: destroys every object and empties every record, as before a scene is made.
		public static void Reset () {
			foreach (GameObject obj in objects.ToArray())
				obj.DestroyNow();
			objects.Clear();
			scripts.Clear();
			coroutines.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			layers.Clear();
			time = sinceLevelLoad = 0;
			frame = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Input.buttons.Clear();
			Input.keysDown.Clear();
			Event.current = new Event();
			GUI.drawn.Clear();
			GUI.color = Color.white;
			Debug.lines.Clear();
			Screen.SetResolution(960, 640, false);
			Screen.showCursor = true;
			Application.Reset();
			PlayerPrefs.DeleteAll();
			Physics.ignored.Clear();
			GoogleAnalytics.instance.viewsSent.Clear();
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.time; } }
		public static float timeSinceLevelLoad { get { return (float)Engine.sinceLevelLoad; } }
		public static float timeScale = 1;
	}

	public enum KeyCode { None, Escape, Keypad0 }

	public static class Input {
		internal static readonly HashSet<string> buttons = new HashSet<string>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetButton (string buttonName) { return buttons.Contains(buttonName); }
		public static bool GetKeyDown (KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyDown (string name) { return keysDown.Contains(name == "[0]" ? KeyCode.Keypad0 : (KeyCode)Enum.Parse(typeof(KeyCode), name, true)); }

		// Host part: a button is held until released; a key is down for the next frame only.
		public static void Hold (string buttonName) { buttons.Add(buttonName); }
		public static void Release (string buttonName) { buttons.Remove(buttonName); }
		public static void PressKey (KeyCode key) { keysDown.Add(key); }
	}

	public static class Screen {
		public static int width { get; private set; } = 960;
		public static int height { get; private set; } = 640;
		public static bool showCursor = true;

		/// <summary>
		/// fullscreen is ignored here; Unity applies it along with the size.
		/// </summary>
		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		static NetworkReachability? reachability;

		/// <summary>
		/// Null until LoadLevel(string) runs, unlike Unity, where it names the scene currently
		/// loaded.
		/// </summary>
		public static string loadedLevelName { get; private set; }
		public static int loadedLevel { get; private set; }

		/// <summary>
		/// Only records the name and restarts timeSinceLevelLoad; every object stays, unlike Unity,
		/// which replaces the scene.
		/// </summary>
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Engine.sinceLevelLoad = 0;
		}

		public static void LoadLevel (int index) {
			loadedLevel = index;
			Engine.sinceLevelLoad = 0;
		}

		// This machine's own state unless the host has set it.
		public static NetworkReachability internetReachability {
			get {
				if (reachability.HasValue)
					return reachability.Value;
				// Never reports carrier data; Unity's property is also read-only, without a
				// setter.
				foreach (var nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
					if (nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up && nic.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
						return NetworkReachability.ReachableViaLocalAreaNetwork;
				return NetworkReachability.NotReachable;
			}
			set { reachability = value; }
		}

		internal static void Reset () {
			loadedLevelName = null;
			loadedLevel = -1;
			reachability = null;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> values;

		static Dictionary<string, object> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, object>();
					if (System.IO.File.Exists(Path))
						foreach (string line in System.IO.File.ReadAllLines(Path)) {
							string[] parts = line.Split('\t');
							string text = Uri.UnescapeDataString(parts[2]);
							values[Uri.UnescapeDataString(parts[1])] = parts[0] == "i" ? (object)int.Parse(text) : text;
						}
				}
				return values;
			}
		}

		static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt"; } }

		public static int GetInt (string key, int defaultValue = 0) {
			object value;
			return Values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "") {
			object value;
			return Values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetInt (string key, int value) { Values[key] = value; }
		public static void SetString (string key, string value) { Values[key] = value; }

		public static void DeleteAll () { values = new Dictionary<string, object>(); }

		public static void Save () {
			List<string> lines = new List<string>();
			foreach (var pair in Values)
				lines.Add((pair.Value is int ? "i" : "s") + "\t" + Uri.EscapeDataString(pair.Key) + "\t" + Uri.EscapeDataString(pair.Value.ToString()));
			System.IO.File.WriteAllLines(Path, lines);
		}
	}

	public static class Debug {
		// Host part: this frame's segments (start, end).
		public static readonly List<KeyValuePair<Vector3, Vector3>> lines = new List<KeyValuePair<Vector3, Vector3>>();

		public static void Log (object message) { Console.WriteLine(message); }
		internal static void LogError (object message) { Console.Error.WriteLine(message); }
		/// <summary>
		/// The color is ignored and nothing is drawn, unlike Unity, which shows the line in the
		/// Scene view.
		/// </summary>
		public static void DrawLine (Vector3 start, Vector3 end, Color color) { lines.Add(new KeyValuePair<Vector3, Vector3>(start, end)); }
		public static void DrawRay (Vector3 start, Vector3 direction, Color color) { DrawLine(start, start + direction, color); }
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static int seed { set { generator = new System.Random(value); } }
		public static int Range (int min, int max) { return min < max ? generator.Next(min, max) : min; }
		/// <summary>
		/// max itself is never returned here, while Unity's float Range includes max.
		/// </summary>
		public static float Range (float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class LayerMask {
		public static int NameToLayer (string layerName) {
			int index;
			// Only names the host adds resolve; Default gives -1 here, unlike Unity, where it is
			// layer 0.
			return Engine.layers.TryGetValue(layerName, out index) ? index : -1;
		}
	}
}
