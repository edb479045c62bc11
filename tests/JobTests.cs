/*
 * Plays the game through the Scene helpers with command strings in the form Game.Command reads,
 * then checks what each job leaves behind: angles turned about a centre, distances, facing, orbit
 * colours, camera masks and each sun's level. A key command holds the key for the given count of
 * frames but marks it pressed only in the first, since the player loop clears Input.down after
 * every frame. "mouse" runs no frame, and the pointer stays where it was put until the next
 * "mouse". At 60 frames a second, 30 frames are half a second.
 */
using System;
using UnityEngine;
using Xunit;
using static Scene;

// One test a job, each played from the start of the game.
public class JobTests {
	[Fact]
	public void PlanetViewCameraCirclesZoomsAndTurns () {
		Play ();
		float d = Distance ("Main Camera", "Earth");
		float[] a = Angles ("Earth", null, "Main Camera");
		// The planet's orbit carries it 5 degrees one way while it circles 10 the other.
		Then ("wait 30");
		AssertTurned (a, a = Angles ("Earth", null, "Main Camera"), -5);
		Assert.Equal (d, Distance ("Main Camera", "Earth"), 0.001);
		Assert.True (Facing ("Main Camera", At ("Earth")) > 0.9999f);
		// 512 is 1 << 9, so the planet view draws only layer 9, the layer of Earth, its moons and
		// their orbit sprites.
		Assert.Equal (512, Camera.main.cullingMask);
		// Scroll 1 is held for 3 frames and then set back to 0, which together bring the camera 5
		// units closer.
		Then ("scroll 1 3");
		Assert.Equal (d - 5, Distance ("Main Camera", "Earth"), 0.001);
		Then ("scroll -1 6");
		Assert.Equal (d + 5, Distance ("Main Camera", "Earth"), 0.001);
		a = Angles ("Earth", null, "Main Camera");
		// The screen is 1024 by 768, so x 1000 lies right of the middle 512, x 10 lies left of it,
		// and y 384 is the middle height.
		Then ("mouse 1000 384", "wait 30", "mouse 10 384", "wait 60");
		// Over 90 frames the orbit gives -15 (-5 per 30 frames), 30 frames with the pointer right
		// give -25 and 60 frames with it left give +50, for a net of 10.
		AssertTurned (a, Angles ("Earth", null, "Main Camera"), -15 - 25 + 50);
	}

	[Theory]
	[InlineData (2, "Sun")]
	[InlineData (4, "Sun_2")]
	[InlineData (6, "Sun_3")]
	public void LaterViewsLookAtTheCurrentSunWithZoomAndTurn (int level, string sun) {
		// Each level is reached by replaying the step list that leads to it, so level 6 replays
		// the whole way to the third system.
		Play (level == 2 ? ToSystemView : level == 4 ? ToSecondSystem : ToThirdSystem);
		Assert.Equal (level, Sun (sun).level);
		Assert.True (Facing ("Main Camera", At (sun)) > 0.9999f);
		float d = Distance ("Main Camera", sun);
		float[] a = Angles (sun, null, "Main Camera");
		Then ("scroll 1 3");
		Assert.Equal (d - 5, Distance ("Main Camera", sun), 0.001);
		Then ("mouse 1000 384", "wait 30", "mouse 10 384", "wait 12");
		// This uses the same rate as the planet view, 25 degrees per 30 frames, so 12 frames to
		// the left give +10. The sun does not orbit, so there is no orbit term.
		AssertTurned (a, Angles (sun, null, "Main Camera"), -25 + 10);
		Assert.True (Facing ("Main Camera", At (sun)) > 0.9999f);
	}

	[Fact]
	public void UpAndDownChooseAMoon () {
		// One DownArrow press chooses the first moon and colours its orbit red, and the other two
		// orbits blue.
		Play ("DownArrow");
		Assert.Equal (1, Get<EarthController> ("Earth").whichPlanet);
		Assert.Equal ((Red, Blue, Blue), (Colour ("MoonOrbit1"), Colour ("MoonOrbit2"), Colour ("MoonOrbit3")));
		Then ("UpArrow", "UpArrow");
		Assert.Equal (2, Get<EarthController> ("Earth").whichPlanet);
		Assert.Equal ((Blue, Red, Blue), (Colour ("MoonOrbit1"), Colour ("MoonOrbit2"), Colour ("MoonOrbit3")));
	}

	[Fact]
	public void LeftAndRightTurnTheChosenMoonAndMoon2 () {
		Play ();
		// Against moon3, which the keys leave alone.
		float[] a = Angles ("Earth", "Moon3", "Moon", "Moon2");
		// Held for 30 frames, RightArrow turns the chosen Moon 25 degrees and Moon2 50 degrees.
		// After UpArrow chooses another moon, LeftArrow gives -100 and -50.
		Then ("RightArrow 30");
		AssertTurned (a, a = Angles ("Earth", "Moon3", "Moon", "Moon2"), 25, 50);
		Then ("UpArrow", "LeftArrow 30");
		AssertTurned (a, Angles ("Earth", "Moon3", "Moon", "Moon2"), -100, -50);
	}

	[Fact]
	public void LinedUpMoonsCarryTheCameraToTheSystemView () {
		// Holding LeftArrow for 104 frames lines the moons up. The transition then hides the moons
		// and their orbits, frees the camera from Earth and shows every layer with mask -1.
		Play ("LeftArrow 104");
		float d = Distance ("Main Camera", "SystemView");
		Assert.Equal (0, Sun ().level);
		foreach (string moon in new[] { "Moon", "Moon2", "Moon3" }) {
			Assert.False (Get<MeshRenderer> (moon).enabled);
		}
		foreach (string orbit in new[] { "MoonOrbit1", "MoonOrbit2", "MoonOrbit3" }) {
			Assert.False (Get<SpriteRenderer> (orbit).enabled);
		}
		Assert.Null (Camera.main.transform.parent);
		Assert.Equal (-1, Camera.main.cullingMask);
		Then ("wait 198");
		Assert.Equal (0, Sun ().level);
		Then ("wait 1");
		Assert.Equal (2, Sun ().level);
		// The camera closes 1% of its gap to SystemView each frame. 0.99 to the 199th is about
		// 0.135, so it ends at about 13.5% of the start distance.
		Assert.Equal (d * MathF.Pow (0.99f, 199), Distance ("Main Camera", "SystemView"), 0.01);
	}

	[Fact]
	public void SystemViewChoosesAndTurnsPlanets () {
		Play ([.. ToSystemView, "UpArrow"]);
		Assert.Equal ((Blue, Red, Blue), (Colour ("Sun_Orbit1"), Colour ("Sun_Orbit2"), Colour ("Sun_Orbit3")));
		Then ("DownArrow");
		Assert.Equal ((Red, Blue, Blue), (Colour ("Sun_Orbit1"), Colour ("Sun_Orbit2"), Colour ("Sun_Orbit3")));
		// Against planet 3, which only circles.
		string[] planets = { "Earth", "Planet1_2", "Planet1_2duplex" };
		// Planet1_3 is the reference, because the keys leave it alone and it only circles.
		float[] a = Angles ("Sun", "Planet1_3", planets);
		Then ("RightArrow 30");
		AssertTurned (a, a = Angles ("Sun", "Planet1_3", planets), 25, 75, 75);
		Then ("UpArrow", "RightArrow 30");
		AssertTurned (a, Angles ("Sun", "Planet1_3", planets), 50, 25, 0);
	}

	[Fact]
	public void LinedUpPlanetsFlyTheCameraToTheSecondSun () {
		Play (ToSystemView);
		float d = Distance ("Main Camera", "Camloc1");
		Then ("LeftArrow 72");
		Assert.Equal (3, Sun ().level);
		Assert.True (Distance ("Main Camera", "Camloc1") < d);
		// During the flight at level 3 the field of view widens past its starting 60.
		Assert.True (Camera.main.fieldOfView > 60);
		Then ("wait 180");
		Assert.False (Sun ().next);
		Then ("wait 99");
		Assert.Equal (3, Sun ().level);
		Then ("wait 1");
		// Level 4 comes 72 + 180 + 99 + 1 frames after the first LeftArrow. Both the first sun and
		// Sun_2 then read 4.
		Assert.Equal ((4, 4, 3), (Sun ().level, Sun ("Sun_2").level, Sun ("Sun_2").planetNumber));
		// Vector3 has no tolerance in its equality, so the camera must stand exactly on Arrival2.
		Assert.Equal (At ("Arrival2"), At ("Main Camera"));
		Assert.Same (GameObject.Find ("Sun_2"), Get<CameraControl> ("Main Camera").sun);
		Assert.Same (GameObject.Find ("Main Camera"), Get<PlanetScript_2> ("Planet2_1").camera1);
		Then ("UpArrow", "UpArrow");
		Assert.Equal (3, Sun ("Sun_2").whichPlanet);
	}

	[Fact]
	public void SecondSystemTurnsGroupsAndFliesToTheThirdSun () {
		Play (ToSecondSystem);
		float[] a = Angles ("Sun_2", "Planet2_1", "Planet2_2", "Planet2_3");
		Then ("RightArrow 36");
		// Over 36 frames the group turns 45 degrees against Planet2_1, and Planet2_3 keeps its
		// angle to it.
		AssertTurned (a, Angles ("Sun_2", "Planet2_1", "Planet2_2", "Planet2_3"), 45, 0);
		Then ("RightArrow 36", "UpArrow", "UpArrow");
		float[] first = Angles ("Sun_2", null, "Planet2_1");
		a = Angles ("Sun_2", "Planet2_1", "Planet2_2", "Planet2_3");
		Then ("RightArrow 36");
		// 36 frames at 10 degrees a second give Planet2_1's own 6 degrees.
		AssertTurned (first, Angles ("Sun_2", null, "Planet2_1"), 6);
		AssertTurned (a, Angles ("Sun_2", "Planet2_1", "Planet2_2", "Planet2_3"), 90, 90);
		Then ("DownArrow", "RightArrow 36");
		Assert.Equal (5, Sun ("Sun_2").level);
		float d = Distance ("Main Camera", "Camloc2");
		Then ("wait 1");
		Assert.True (Distance ("Main Camera", "Camloc2") < d);
		// The flight to the third sun takes 1 + 378 + 1 frames before level 6 is reached.
		Then ("wait 378");
		Assert.Equal (5, Sun ("Sun_2").level);
		Then ("wait 1");
		Assert.Equal ((6, 6, 3), (Sun ("Sun_2").level, Sun ("Sun_3").level, Sun ("Sun_3").planetNumber));
		Assert.Equal (At ("Camloc2_3"), At ("Main Camera"));
		Assert.Same (GameObject.Find ("Sun_3"), Get<CameraControl> ("Main Camera").sun);
		Assert.Same (GameObject.Find ("Camera2"), Get<PlanetScript_2> ("Planet3_1").camera1);
	}

	[Fact]
	public void ThirdSystemLinesUpThreeAndEndsInTheFinale () {
		Play ([.. ToThirdSystem, "DownArrow"]);
		float[] a = Angles ("Sun_3", "Planet3_1", "Planet3_2", "Planet3_3", "Planet3_4");
		Then ("RightArrow 12");
		AssertTurned (a, Angles ("Sun_3", "Planet3_1", "Planet3_2", "Planet3_3", "Planet3_4"), 15, 0, -15);
		Then ("LeftArrow 12", "UpArrow", "RightArrow 24", "UpArrow");
		float[] first = Angles ("Sun_3", null, "Planet3_1");
		a = Angles ("Sun_3", "Planet3_1", "Planet3_2", "Planet3_3");
		Then ("RightArrow 60", "wait 1");
		// 60 frames of RightArrow and 1 frame of wait give 61 frames, and at 10 degrees a second
		// that is 61 / 6, about 10.17 degrees.
		AssertTurned (first, Angles ("Sun_3", null, "Planet3_1"), 61 / 6f);
		AssertTurned (a, Angles ("Sun_3", "Planet3_1", "Planet3_2", "Planet3_3"), 150, 150);
		Assert.Equal (7, Sun ("Sun_3").level);
		float d = Distance ("Main Camera", "Camloc3_3");
		Then ("wait 1");
		Assert.True (Distance ("Main Camera", "Camloc3_3") < d);
		Then ("wait 328");
		Assert.Equal (7, Sun ("Sun_3").level);
		Then ("wait 1");
		Assert.Equal (8, Sun ("Sun_3").level);
		// 32 is 1 << 5, the layer the three suns are made on, so the finale view draws only the
		// suns.
		Assert.Equal (32, Camera.main.cullingMask);
		Assert.Equal (At ("Camera2"), At ("Main Camera"));
		// Quaternion equality is exact as well, so the main camera takes Camera2's rotation with
		// no error.
		Assert.Equal (GameObject.Find ("Camera2").transform.rotation, Camera.main.transform.rotation);
		var centre = new Vector3 (180, 0, 312);
		string[] suns = { "Sun", "Sun_2", "Sun_3" };
		float[] angles = Array.ConvertAll (suns, s => Angle (s, centre));
		Then ("wait 60");
		AssertTurned (angles, Array.ConvertAll (suns, s => Angle (s, centre)), 3.495f, 3.495f, 3.495f);
		foreach (string s in suns) {
			// Each sun's scale starts at 10 and closes 5% of its gap to 30 every frame. 0.95 to
			// the 60th is about 0.046, which gives about 29.08.
			Assert.Equal (30 - 20 * MathF.Pow (0.95f, 60), GameObject.Find (s).transform.localScale.x, 0.01);
		}
	}

	[Fact]
	public void EscapeQuitsTheGame () {
		Play ("Escape");
		Assert.False (Application.isPlaying);
		int frame = Time.frameCount;
		Then ("wait 10");
		// Once Quit has run, each frame step returns at once, so the frame count stays the same.
		Assert.Equal (frame, Time.frameCount);
	}

	[Fact]
	public void EveryFrameTheSystemMoves () {
		Play ();
		// The sun's spin is read as the yaw of its forward axis, found with Atan2 of x and z and
		// turned into degrees.
		Vector3 spin = GameObject.Find ("Sun").transform.rotation * Vector3.forward;
		float[] a = Angles ("Sun", null, "Planet1_3", "Planet1_2duplex");
		float[] moons = Angles ("Earth", null, "Moon2", "Moon3");
		Then ("wait 60");
		Vector3 now = GameObject.Find ("Sun").transform.rotation * Vector3.forward;
		AssertTurned (new[] { MathF.Atan2 (spin.x, spin.z) * 180 / MathF.PI }, new[] { MathF.Atan2 (now.x, now.z) * 180 / MathF.PI }, 5);
		AssertTurned (a, Angles ("Sun", null, "Planet1_3", "Planet1_2duplex"), 10, 10);
		// Their own 10 degrees, and 10 more as the planet's orbit turns them.
		AssertTurned (moons, Angles ("Earth", null, "Moon2", "Moon3"), 20, 20);
		// The ring follows Planet1_2 to within 0.2 units while the planet moves.
		Assert.True (Distance ("Ring", "Planet1_2") < 0.2f);
		Assert.True (Facing ("Planet1_3", At ("Sun")) > 0.9999f);
		Assert.True (Facing ("SunLight", At ("Main Camera")) > 0.9999f);
	}

	[Fact]
	public void Controller2ChoosesOrbitColoursAndSpaceSetsNext () {
		Play ("UpArrow");
		var controller = Get<Controller_2> ("Planet1_2");
		Assert.Equal (2, controller.whichPlanet);
		Assert.Equal ((Blue, Red, Blue), (Colour ("Sun_Orbit1"), Colour ("Sun_Orbit2"), Colour ("Sun_Orbit3")));
		Assert.False (controller.next);
		Then ("Space");
		Assert.True (controller.next);
	}
}
