// Stand-in for the engine's Application and Debug (not the engine). dataPath is a setting: by
// default Data under the current folder; as on the phone, isEditor is false.
using System;
using System.IO;

namespace UnityEngine {
	public static class Application {
		public static String dataPath = Path.Combine(Directory.GetCurrentDirectory(), "Data");
		public static String loadedLevelName { get; internal set; }

		public static bool isEditor { get { return false; } }

		// Takes effect at the end of the frame.
		public static void LoadLevel (String name) {
			Engine.pendingLevel = name;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
}
