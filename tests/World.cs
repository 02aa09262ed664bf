using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test boots a clean world from the example's levels, in a folder of its own.
public static class World {
	public static String Boot () {
		String dataPath = Path.Combine(Path.GetTempPath(), "snow" + Guid.NewGuid().ToString("N"), "Data");
		String documents = Levels.Boot(dataPath);
		Frames(1);
		return documents;
	}

	// From the title, as the menus go: nextScene, then startMission and unpause.
	public static GameControl Ride (String level) {
		Boot();
		Game().nextScene(level);
		Frames(20);
		Game().startMission();
		Game().unpause();
		return Game();
	}

	public static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Engine.RunFrame();
	}

	public static GameControl Game () {
		return Find<GameControl>();
	}

	public static T Find<T> () where T : UnityEngine.Object {
		return UnityEngine.Object.FindObjectOfType(typeof(T)) as T;
	}
}
