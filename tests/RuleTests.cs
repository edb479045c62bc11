/*
 * Plays the game to set points and checks the timing and counting rules that the jobs rest on.
 */
using System;
using UnityEngine;
using Xunit;
using static Scene;

// The rules that the jobs rest on, where a fault would go unseen by the job tests.
public class RuleTests {
	[Fact]
	public void FlightTimerCountsOnlyAtLevels3_5And7 () {
		Play ([.. ToSystemView, "wait 600"]);
		Assert.False (Sun ().next);
		Then ("LeftArrow 72", "wait 180");
		Assert.False (Sun ().next);
		Then ("wait 1");
		Assert.True (Sun ().next);
		Then ("wait 99", "wait 600");
		Assert.Equal (4, Sun ().level);
		Assert.False (Sun ().next);
	}

	[Fact]
	public void LinedUpPlanetsStartNoFlightWhileOneIsUnderWayOrAtLevel4 () {
		Play ([.. ToSystemView, "LeftArrow 72", "wait 181"]);
		float d = Distance ("Main Camera", "Arrival2");
		// Only the flight moves the camera, 5% of the way a frame.
		Then ("wait 50");
		// 0.95 to the 50th is about 0.077, so the camera stays about 8% of its start distance from
		// Arrival2.
		Assert.Equal (d * MathF.Pow (0.95f, 50), Distance ("Main Camera", "Arrival2"), 0.01);
		Then ("wait 49", "wait 60");
		Assert.Equal (4, Sun ().level);
		Assert.Equal (At ("Arrival2"), At ("Main Camera"));
	}

	[Fact]
	public void MoonTransitionRunsOnly200Frames () {
		Play (ToSystemView);
		Vector3 camera = At ("Main Camera");
		Then ("wait 60");
		Assert.Equal (2, Sun ().level);
		Assert.Equal (camera, At ("Main Camera"));
	}

	[Fact]
	public void ThreeHitsTakeEffectTheFrameAfter () {
		Play ([.. ToThirdSystem, "RightArrow 24", "UpArrow", "RightArrow 59"]);
		Then ("wait 1");
		Vector3 p = At ("Planet3_1");
		// Mask 256 is layer 8, the planets. The ray runs outward from Planet3_1, away from Sun_3,
		// and skips Planet3_1 itself because it starts inside it.
		Assert.Equal (3, Physics.RaycastAll (new Ray (p, p - At ("Sun_3")), 50, 256).Length);
		Assert.Equal (6, Sun ("Sun_3").level);
		Then ("wait 1");
		Assert.Equal (7, Sun ("Sun_3").level);
	}
}
