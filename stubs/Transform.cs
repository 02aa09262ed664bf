// Stand-in for the engine's Transform (not the engine): position and a real quaternion rotation,
// Euler angles in degrees applied Z, then X, then Y, forward along +Z.
using System;
using Numerics = System.Numerics;

namespace UnityEngine {
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = new Quaternion(Numerics.Quaternion.Identity);

		public Vector3 localEulerAngles {
			get {
				Numerics.Quaternion q = rotation.numerics;
				Numerics.Vector3 forward = Numerics.Vector3.Transform(Numerics.Vector3.UnitZ, q);
				Numerics.Vector3 right = Numerics.Vector3.Transform(Numerics.Vector3.UnitX, q);
				Numerics.Vector3 up = Numerics.Vector3.Transform(Numerics.Vector3.UnitY, q);
				double x = Math.Asin(Math.Clamp(-forward.Y, -1, 1));
				// Pitched straight up or down, the roll is folded into the yaw.
				if (Math.Abs(forward.Y) > 0.9999f)
					return Degrees(x, Math.Atan2(-right.Z, right.X), 0);
				return Degrees(x, Math.Atan2(forward.X, forward.Z), Math.Atan2(right.Y, up.Y));
			}
			set { rotation = Euler(value); }
		}

		public void Rotate (Vector3 eulers) {
			rotation = new Quaternion(rotation.numerics * Euler(eulers).numerics);
		}

		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			double x = Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
			localEulerAngles = Degrees(x, Math.Atan2(d.x, d.z), 0);
		}

		static Quaternion Euler (Vector3 e) {
			float toRadians = MathF.PI / 180;
			return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(e.y * toRadians, e.x * toRadians, e.z * toRadians));
		}

		static Vector3 Degrees (double x, double y, double z) {
			return new Vector3(Angle(x), Angle(y), Angle(z));
		}

		static float Angle (double radians) {
			return (float)((radians * 180 / Math.PI % 360 + 360) % 360);
		}
	}
}
