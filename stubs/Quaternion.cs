// Stand-in for the engine's Quaternion (not the engine): System.Numerics does the quaternion work.
using System;

namespace UnityEngine {
	public struct Quaternion {
		public float x, y, z, w;

		internal Quaternion (System.Numerics.Quaternion q) {
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		internal System.Numerics.Quaternion numerics { get { return new System.Numerics.Quaternion(x, y, z, w); } }

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
			return new Quaternion(System.Numerics.Quaternion.Slerp(a.numerics, b.numerics, Math.Clamp(t, 0, 1)));
		}
	}
}
