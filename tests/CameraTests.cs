/*
 * Checks the title camera and rider: each test boots, sets the menu page or the tilt reading, runs
 * frames and compares rotations within small tolerances. The rotations are compared either as
 * Euler angles read back from Transform or as the forward vector rotated from +Z.
 */
using System;
using UnityEngine;
using Xunit;
using Numerics = System.Numerics;

public class CameraTests {
	static Transform Camera () {
		return World.Find<MenuCamera>().transform;
	}

	[Fact]
	public void BoardsPageAimsAtTheSecondTargetWithTheRiderTurned () {
		World.Boot();
		World.Game().menu = "boards";
		World.Frames(50);
		Quaternion r = Camera().rotation;
		// Rotating +Z by the camera's quaternion gives where it looks. A distance under 0.01 from
		// the unit vector toward targets[1] means it is aimed there.
		Numerics.Vector3 forward = Numerics.Vector3.Transform(Numerics.Vector3.UnitZ, new Numerics.Quaternion(r.x, r.y, r.z, r.w));
		Vector3 d = World.Find<MenuCamera>().targets[1].position - Camera().position;
		Assert.True(Numerics.Vector3.Distance(Numerics.Vector3.Normalize(new Numerics.Vector3(d.x, d.y, d.z)), forward) < 0.01f);
		Vector3 rider = GameObject.Find("CrazyBoarder").transform.localEulerAngles;
		Assert.True(Vector3.Distance(rider, new Vector3(270, 208, 0)) < 0.01f);
	}

	[Fact]
	public void GrabPagesSpinTheRider () {
		World.Boot();
		World.Game().menu = "grabs";
		World.Frames(31);
		float angle = GameObject.Find("CrazyBoarder").transform.localEulerAngles.y;
		World.Frames(30);
		// Thirty frames are one second at 30 frames a second, so the rider spins 50 degrees a
		// second. The modulo keeps the expectation in the same 0..360 range that localEulerAngles
		// returns.
		Assert.Equal((angle + 50) % 360, GameObject.Find("CrazyBoarder").transform.localEulerAngles.y, 1);
	}

	[Fact]
	public void TiltAfterSettlingEasesTheCameraAndKeepsItAimed () {
		World.Boot();
		Vector3 origin = Camera().position;
		World.Frames(50);
		iPhoneInput.acceleration = new Vector3(0.5f, 0.5f, 0);
		World.Frames(100);
		// A reading of 0.5 on x and y leaves the camera 1 unit lower and 1 unit left of where it
		// started.
		Assert.True(Vector3.Distance(Camera().position, origin + new Vector3(-1, -1, 0)) < 0.01f);
		Vector3 aimed = Camera().localEulerAngles;
		// Re-aiming at target 0 must leave the angles unchanged, which shows the camera was
		// already looking there.
		Camera().LookAt(World.Find<MenuCamera>().targets[0]);
		Assert.True(Vector3.Distance(aimed, Camera().localEulerAngles) < 0.01f);
	}
}
