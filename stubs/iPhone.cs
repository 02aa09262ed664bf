// Stand-in for the phone's settings and tilt sensor (a device stand-in): the host sets the reading.
namespace UnityEngine {
	public static class iPhoneSettings {
		public static bool verticalOrientation = true;
		public static bool screenCanDarken = true;
	}

	public static class iPhoneInput {
		public static Vector3 acceleration;
	}
}
