/*
 * Checks the start from splash. The test adds a second GameControl, captures console output and
 * runs one frame. It then looks for the log line, a single surviving controller, the title load
 * and the fresh save files.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests {
	[Fact]
	public void SplashKeepsOneGameControlLoadsTitleAndWritesFreshPrefs () {
		String documents = World.Boot();
		TextWriter standard = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		new GameObject("GameControl").AddComponent<GameControl>();
		World.Frames(1);
		Console.SetOut(standard);

		Assert.Equal("title", Application.loadedLevelName);
		Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(GameControl)));
		Assert.Contains("Did not init GameControl", log.ToString());
		Assert.False(iPhoneSettings.screenCanDarken);
		Assert.Equal("0", File.ReadAllLines(Path.Combine(documents, "gameslot.txt"))[0]);
		// Fresh prefs begin with 100 tokens and mission 1 unlocked.
		Assert.Equal(new[] { ":tokens:", "100", ":missions:", "1" }, File.ReadAllLines(Path.Combine(documents, "snowprefs0.txt"))[0..4]);
	}

	[Fact]
	public void FrameCapSleepsOutEachFrameAndStaysAcrossLoads () {
		World.Boot();
		float start = Time.realtimeSinceStartup;
		World.Frames(30);
		// Thirty frames capped at 30 a second take about a second, and 0.9 leaves slack for timer
		// precision.
		Assert.True(Time.realtimeSinceStartup - start >= 0.9f);
		Assert.NotNull(World.Find<FPSCap>());
	}
}
