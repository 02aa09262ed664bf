// Stand-in for the engine's frame loop and level loading (not the engine): the host registers
// each level's builder and runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Engine {
		public static float frameLength = 1f / 30;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static String pendingLevel;
		static Dictionary<String, Action> levels = new Dictionary<String, Action>();

		public static void Reset () {
			objects.Clear();
			levels.Clear();
			pendingLevel = null;
			Application.loadedLevelName = null;
			Time.time = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			iPhoneSettings.verticalOrientation = true;
			iPhoneSettings.screenCanDarken = true;
			iPhoneInput.acceleration = Vector3.zero;
		}

		public static void Register (String level, Action build) {
			levels[level] = build;
		}

		// Start once before the first Update; then every live behaviour's Update, then LateUpdate;
		// a level asked for during the frame is loaded at its end.
		public static void RunFrame () {
			Time.deltaTime = frameLength * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject g in objects)
				if (g && g.active)
					foreach (Component c in g.components)
						if (c is MonoBehaviour b)
							behaviours.Add(b);
			foreach (MonoBehaviour b in behaviours)
				if (!b.started) {
					b.started = true;
					b.Call("Start");
				}
			foreach (MonoBehaviour b in behaviours)
				b.Call("Update");
			foreach (MonoBehaviour b in behaviours)
				b.Call("LateUpdate");
			if (pendingLevel != null)
				Load(pendingLevel);
			objects.RemoveAll(g => !g);
		}

		public static void Load (String level) {
			pendingLevel = null;
			foreach (GameObject g in objects)
				if (!g.persistent)
					Object.Destroy(g);
			levels[level]();
			Application.loadedLevelName = level;
		}

		internal static List<Component> Live (Type type) {
			List<Component> found = new List<Component>();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c && type.IsInstanceOfType(c))
						found.Add(c);
			return found;
		}
	}
}
