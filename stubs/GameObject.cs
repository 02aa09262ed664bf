// Stand-in for the engine's GameObject (not the engine): a named, tagged holder of components.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class GameObject : Object {
		public String tag = "Untagged";
		public bool active = true;
		internal bool persistent;
		internal List<Component> components = new List<Component>();

		public GameObject (String name) {
			this.name = name;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		// Awake runs as the component is added.
		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				behaviour.Call("Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T found && found)
					return found;
			return null;
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public static GameObject Find (String name) {
			return Engine.objects.Find(g => g && g.active && g.name == name);
		}

		/// <summary>
		/// Any tag that matches no object gives null in this stub, unlike Unity, which throws for a
		/// tag that is not defined.
		/// </summary>
		public static GameObject FindWithTag (String tag) {
			return Engine.objects.Find(g => g && g.active && g.tag == tag);
		}
	}
}
