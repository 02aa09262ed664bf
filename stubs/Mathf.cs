// Stand-in for the engine's Mathf (not the engine).
using System;

namespace UnityEngine {
	public static class Mathf {
		public static float Abs (float f) {
			return Math.Abs(f);
		}

		// Eases the short way round; t is clamped to 0..1.
		public static float LerpAngle (float a, float b, float t) {
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Clamp(t, 0, 1);
		}
	}
}
