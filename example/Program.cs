// The start: boots the splash level and runs frames (the argument, 90 by default; FPSCap caps
// them at 30 a second), printing what the game shows.
using System;
using UnityEngine;

public static class Program {
	public static void Main (String[] args) {
		int frames = args.Length > 0 ? int.Parse(args[0]) : 90;
		String documents = Levels.Boot(Application.dataPath);
		String level = Application.loadedLevelName;
		Console.WriteLine("level: " + level);
		for (int i = 0; i < frames; i++) {
			Engine.RunFrame();
			if (level != Application.loadedLevelName) {
				level = Application.loadedLevelName;
				Console.WriteLine("level: " + level);
			}
		}
		GameControl gameControl = UnityEngine.Object.FindObjectOfType(typeof(GameControl)) as GameControl;
		Console.WriteLine("menu: " + gameControl.menu + ", tokens: " + gameControl.tokens + ", slot: " + gameControl.gameSlot);
		Console.WriteLine("saves: " + documents);
	}
}
