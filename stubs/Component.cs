// Stand-in for the engine's Component and MonoBehaviour (not the engine).
using System;
using System.Reflection;

namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public bool enabled = true;

		// The engine finds Awake, Start, Update and LateUpdate by name, public or private; a disabled
		// behaviour gets none of them.
		internal void Call (String method) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null && this && enabled)
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
