// Stand-in for the engine's Time (not the engine): deltaTime is the frame's length times timeScale.
using System.Diagnostics;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		static Stopwatch clock = Stopwatch.StartNew();

		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
	}
}
