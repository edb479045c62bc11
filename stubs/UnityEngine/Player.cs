// Stand-in for Unity's engine API: input, time and the player loop that runs the scene's scripts frame by frame.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public enum KeyCode { Space, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

	// The caller sets each frame's input: keys held, and in down those pressed this frame, which the
	// player loop clears after the frame.
	public static class Input {
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> (), down = new HashSet<KeyCode> ();
		public static float scrollWheel;
		public static Vector3 mousePosition;

		public static bool GetKey (KeyCode key) => held.Contains (key);

		public static bool GetKeyDown (KeyCode key) => down.Contains (key);

		public static float GetAxis (string axisName) => axisName == "Mouse ScrollWheel" ? scrollWheel : 0;
	}

	public static class Screen {
		public static int width = 1024, height = 768;
	}

	public static class Time {
		public static float deltaTime => 1f / 60;
		public static int frameCount { get; internal set; }
	}

	public static class Application {
		public static bool isPlaying { get; internal set; } = true;

		public static void Quit () => isPlaying = false;
	}

	// Unity's player loop at a fixed 60 frames a second: Start once before a script's first frame, then
	// FixedUpdate and Update, each found by name as Unity finds them. Application.Quit ends it.
	public static class PlayerLoop {
		public static void Reset () {
			GameObject.scene.Clear ();
			Input.held.Clear ();
			Input.down.Clear ();
			Input.scrollWheel = 0;
			Input.mousePosition = new Vector3 (Screen.width / 2, Screen.height / 2, 0);
			Time.frameCount = 0;
			Application.isPlaying = true;
		}

		public static void Step () {
			if (!Application.isPlaying) {
				return;
			}
			var scripts = new List<MonoBehaviour> ();
			foreach (GameObject o in GameObject.scene.ToArray ()) {
				foreach (Component c in o.components.ToArray ()) {
					if (c is MonoBehaviour script && script.enabled) {
						scripts.Add (script);
					}
				}
			}
			foreach (MonoBehaviour script in scripts) {
				if (!script.started) {
					script.started = true;
					Call (script, "Start");
				}
			}
			scripts.ForEach (script => Call (script, "FixedUpdate"));
			scripts.ForEach (script => Call (script, "Update"));
			Input.down.Clear ();
			Time.frameCount++;
		}

		static void Call (MonoBehaviour script, string message) =>
			script.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)?.Invoke (script, null);
	}
}
