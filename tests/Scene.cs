using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the example's scene from typed commands, as a player would, and reads what the scripts computed.
public static class Scene {
	public static readonly string[] ToSystemView = { "LeftArrow 104", "wait 200" };
	public static readonly string[] ToSecondSystem = [.. ToSystemView, "LeftArrow 72", "wait 280"];
	public static readonly string[] ToThirdSystem = [.. ToSecondSystem, "RightArrow 72", "UpArrow", "RightArrow 72", "wait 381"];

	public static void Play (params string[] commands) {
		Console.SetError (TextWriter.Null);
		Game.Build ();
		Then (commands);
	}

	public static void Then (params string[] commands) {
		foreach (string command in commands) {
			Game.Command (command);
		}
	}

	public static T Get<T> (string name) => GameObject.Find (name).GetComponent<T> ();

	public static Vector3 At (string name) => GameObject.Find (name).transform.position;

	public static float Distance (string a, string b) => (At (a) - At (b)).magnitude;

	public static Controller Sun (string name = "Sun") => Get<Controller> (name);

	// Degrees of name around centre, counted the way RotateAround turns about Vector3.up.
	public static float Angle (string name, Vector3 centre) {
		Vector3 d = At (name) - centre;
		return MathF.Atan2 (-d.z, d.x) * 180 / MathF.PI;
	}

	// The turn from one angle to another, in -180 to 180 degrees.
	public static float Turn (float from, float to) => ((to - from) % 360 + 540) % 360 - 180;

	// The angles of names around centre, each less that of against where one is named.
	public static float[] Angles (string centre, string against, params string[] names) =>
		Array.ConvertAll (names, name => Angle (name, At (centre)) - (against == null ? 0 : Angle (against, At (centre))));

	public static void AssertTurned (float[] before, float[] after, params float[] expected) {
		for (int i = 0; i < expected.Length; i++) {
			Assert.Equal (expected[i], Turn (before[i], after[i]), 0.05);
		}
	}

	// The cosine between where name faces and the way to target: 1 when it looks straight at it.
	public static float Facing (string name, Vector3 target) {
		Transform t = GameObject.Find (name).transform;
		Vector3 f = t.rotation * Vector3.forward, d = target - t.position;
		return (f.x * d.x + f.y * d.y + f.z * d.z) / d.magnitude;
	}

	public static Color32 Colour (string name) => Get<SpriteRenderer> (name).color;

	public static readonly Color32 Red = new Color32 (86, 55, 55, 255), Blue = new Color32 (58, 58, 86, 255);
}
