// The start: builds in code the scene that Unity would load the scripts from, then plays it from typed
// commands, one a line, printing after each what the main camera would show.
using System;
using System.Linq;
using UnityEngine;

public static class Game {
	static readonly string[] suns = { "Sun", "Sun_2", "Sun_3" };

	static GameObject Make (string name, Vector3 position, float scale = 1, int layer = 0) {
		var o = new GameObject (name) { layer = layer };
		o.transform.position = position;
		o.transform.localScale = new Vector3 (scale, scale, scale);
		return o;
	}

	// The point at angle degrees around centre, the way RotateAround turns about Vector3.up.
	static Vector3 Around (Vector3 centre, float radius, float angle) =>
		centre + new Vector3 (radius * MathF.Cos (angle * MathF.PI / 180), 0, -radius * MathF.Sin (angle * MathF.PI / 180));

	// A sphere that rays can meet: a planet on layer 8 unless said otherwise.
	static GameObject Body (string name, Vector3 position, float scale = 4, int layer = 8) {
		GameObject o = Make (name, position, scale, layer);
		o.AddComponent<SphereCollider> ();
		return o;
	}

	// An empty object that marks a viewpoint looking at target.
	static GameObject View (string name, Vector3 position, Vector3 target) {
		GameObject o = Make (name, position);
		o.transform.LookAt (target);
		return o;
	}

	// A blank orbit sprite of the given radius.
	static GameObject Sprite (string name, Vector3 position, float radius, int layer = 0) {
		GameObject o = Make (name, position, 2 * radius, layer);
		o.AddComponent<SpriteRenderer> ();
		return o;
	}

	static Controller Sun (string name, string tag, Vector3 position, GameObject camera1, params float[] orbits) {
		GameObject o = Make (name, position, 10, 5);
		o.tag = tag;
		var sun = o.AddComponent<Controller> ();
		sun.orbit1 = Sprite (name + "_Orbit1", position, orbits[0]);
		sun.orbit2 = Sprite (name + "_Orbit2", position, orbits[1]);
		sun.orbit3 = Sprite (name + "_Orbit3", position, orbits[2]);
		sun.camera1 = camera1;
		return sun;
	}

	public static void Build () {
		PlayerLoop.Reset ();
		// The scripts' Start turns the first planet of each system this far; it is placed that far back.
		float startTurn = -Time.deltaTime * 100000;
		Vector3 p1 = new Vector3 (0, 0, 0), p2 = new Vector3 (360, 100, 312), p3 = new Vector3 (180, 200, 624);
		GameObject camera2 = View ("Camera2", new Vector3 (180, 700, -100), new Vector3 (180, 100, 312));
		camera2.AddComponent<Camera> ();
		Controller sun1 = Sun ("Sun", "Untagged", p1, null, 20, 35, 55);
		Controller sun2 = Sun ("Sun_2", "Sun2", p2, camera2, 20, 30, 40);
		Controller sun3 = Sun ("Sun_3", "Sun3", p3, camera2, 20, 30, 40);

		// First system: the planet view's planet, whose moons and camera parent themselves to it once
		// its Start has turned it to where they stand.
		GameObject earth = Body ("Earth", Around (p1, 20, startTurn), 2, 9);
		GameObject planet2 = Body ("Planet1_2", Around (p1, 35, 120));
		GameObject planet2duplex = Body ("Planet1_2duplex", Around (p1, 42, 120));
		GameObject planet3 = Body ("Planet1_3", Around (p1, 55, 240));
		GameObject ring = Make ("Ring", planet2.transform.position, 6);
		Vector3 earthAt = Around (p1, 20, 0);
		GameObject camera = Make ("Main Camera", earthAt + new Vector3 (0, 6, -16));
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		GameObject moon = Body ("Moon", Around (earthAt, 4, 0), 1, 9);
		GameObject moon2 = Body ("Moon2", Around (earthAt, 6, 90), 1, 9);
		GameObject moon3 = Body ("Moon3", Around (earthAt, 8, 200), 1, 9);
		GameObject systemView = View ("SystemView", new Vector3 (0, 80, -70), p1);
		sun1.cameraloc = Make ("Arrival2", p2 + new Vector3 (0, 60, -80));
		sun1.camera1 = camera;

		var cameraControl = camera.AddComponent<CameraControl> ();
		cameraControl.sun = sun1.gameObject;
		cameraControl.sun2 = sun2.gameObject;
		cameraControl.sun3 = sun3.gameObject;
		cameraControl.planet = earth;
		var planetScript = earth.AddComponent<PlanetScript> ();
		planetScript.sun = sun1.gameObject;
		planetScript.planet2 = planet2;
		planetScript.planet2duplex = planet2duplex;
		planetScript.planet3 = planet3;
		planetScript.camera1 = camera;
		planetScript.cameraloc = View ("Camloc1", new Vector3 (0, 100, -10), p1);
		var earthController = earth.AddComponent<EarthController> ();
		earthController.orbit1 = Sprite ("MoonOrbit1", earthAt, 4, 9);
		earthController.orbit2 = Sprite ("MoonOrbit2", earthAt, 6, 9);
		earthController.orbit3 = Sprite ("MoonOrbit3", earthAt, 8, 9);
		foreach (GameObject orbit in new[] { earthController.orbit1, earthController.orbit2, earthController.orbit3 }) {
			orbit.AddComponent<OrbitScript> ().sun = sun1.gameObject;
		}
		var moonScript = moon.AddComponent<MoonScript> ();
		moonScript.sun = sun1.gameObject;
		moonScript.planet = earth;
		moonScript.moon2 = moon2;
		moonScript.moon3 = moon3;
		moonScript.camera1 = camera;
		moonScript.cameraloc = systemView;
		foreach (GameObject m in new[] { moon, moon2, moon3 }) {
			m.AddComponent<MeshRenderer> ();
		}
		moon2.AddComponent<MoonScriptPlain> ().planet = earth;
		moon3.AddComponent<MoonScriptPlain> ().planet = earth;
		var planetScript2 = planet2.AddComponent<PlanetScript2> ();
		planetScript2.sun = sun1.gameObject;
		planetScript2.planet1 = earth;
		planetScript2.planet3 = planet3;
		planetScript2.ring = ring;
		var controller2 = planet2.AddComponent<Controller_2> ();
		controller2.orbit1 = sun1.orbit1;
		controller2.orbit2 = sun1.orbit2;
		controller2.orbit3 = sun1.orbit3;
		ring.AddComponent<RingScript> ().planet = planet2;
		planet2duplex.AddComponent<PlanetPlain> ().sun = sun1.gameObject;
		planet3.AddComponent<PlanetPlain> ().sun = sun1.gameObject;
		planet3.AddComponent<lookatSun> ().sun = sun1.gameObject;
		Make ("SunLight", p1).AddComponent<SunLight> ().camera1 = camera;

		// Second and third systems: a first planet that casts for the others, two with PlanetScript3 that
		// each turn the first and the other, and in the third a fourth that only circles.
		OuterSystem (sun2, "Planet2", View ("Camloc2", p2 + new Vector3 (0, 90, -10), p2), startTurn, 90, 180);
		Make ("Camloc2_3", p3 + new Vector3 (0, 60, -80));
		GameObject planet4 = Body ("Planet3_4", Around (p3, 48, 60));
		planet4.AddComponent<PlanetPlain> ().sun = sun3.gameObject;
		OuterSystem (sun3, "Planet3", View ("Camloc3_3", p3 + new Vector3 (0, 90, -10), p3), startTurn, 150, 150, planet4);
		// The first frame, with every Start, as Unity plays it on loading the scene.
		Frames (1);
	}

	static void OuterSystem (Controller sun, string tag, GameObject cameraloc, float startTurn, float angle2, float angle3, GameObject planet4 = null) {
		Vector3 centre = sun.transform.position;
		string n = tag.Substring (6);
		GameObject first = Body ("Planet" + n + "_1", Around (centre, 20, startTurn));
		GameObject second = Body ("Planet" + n + "_2", Around (centre, 30, angle2));
		GameObject third = Body ("Planet" + n + "_3", Around (centre, 40, angle3));
		first.tag = tag;
		var script = first.AddComponent<PlanetScript_2> ();
		script.sun = sun.gameObject;
		script.planet2 = second;
		script.planet3 = third;
		script.cameraloc = cameraloc;
		foreach ((GameObject planet, GameObject other) in new[] { (second, third), (third, second) }) {
			var script3 = planet.AddComponent<PlanetScript3> ();
			script3.sun = sun.gameObject;
			script3.planet1 = first;
			script3.planet2 = other;
			script3.planet4 = planet4;
		}
	}

	static void Frames (int n) {
		for (int i = 0; i < n; i++) {
			PlayerLoop.Step ();
		}
	}

	// Runs one typed command and answers with what it shows, ending in the status line.
	public static string Command (string line) {
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string said = "";
		int Count (int at) => w.Length > at ? int.Parse (w[at]) : 1;
		try {
			if (w.Length == 0) {
			} else if (w[0] == "wait") {
				Frames (Count (1));
			} else if (w[0] == "scroll") {
				Input.scrollWheel = float.Parse (w[1]);
				Frames (Count (2));
				Input.scrollWheel = 0;
			} else if (w[0] == "mouse") {
				Input.mousePosition = new Vector3 (float.Parse (w[1]), float.Parse (w[2]), 0);
			} else if (w[0] == "show") {
				said = Show (line.Trim ().Substring (4).Trim ());
			} else if (Enum.GetNames<KeyCode> ().Contains (w[0])) {
				var key = Enum.Parse<KeyCode> (w[0]);
				Input.held.Add (key);
				Input.down.Add (key);
				Frames (Count (1));
				Input.held.Clear ();
			} else {
				said = "unknown command: " + w[0] + "\n";
			}
		} catch (Exception x) when (x is FormatException || x is IndexOutOfRangeException) {
			said = "cannot read: " + line + "\n";
		}
		return said + Status ();
	}

	static string Show (string name) {
		GameObject o = GameObject.Find (name);
		if (o == null) {
			return "no object named " + name + "\n";
		}
		Transform t = o.transform;
		string s = $"{name}: position {t.position} rotation {t.rotation} scale {t.localScale} layer {o.layer}";
		if (o.GetComponent<SpriteRenderer> () is SpriteRenderer sprite) {
			s += $" colour {sprite.color}";
		}
		if (o.GetComponent<Renderer> () is Renderer renderer) {
			s += $" enabled {renderer.enabled}";
		}
		if (o.GetComponent<Camera> () is Camera camera) {
			s += $" fov {camera.fieldOfView:F1} mask {camera.cullingMask}";
		}
		return s + "\n";
	}

	static string Status () {
		Camera camera = Camera.main;
		return $"frame {Time.frameCount}"
			+ string.Concat (suns.Select (name => GameObject.Find (name).GetComponent<Controller> ()).Select (s => $" | {s.gameObject.name} level {s.level} planet {s.whichPlanet}"))
			+ $" | camera {camera.transform.position} fov {camera.fieldOfView:F1} mask {camera.cullingMask}";
	}

	static void Main () {
		Build ();
		Console.WriteLine (Status ());
		string line;
		while (Application.isPlaying && (line = Console.ReadLine ()) != null) {
			Console.WriteLine (Command (line));
		}
	}
}
