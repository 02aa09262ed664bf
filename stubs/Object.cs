// Stand-in for the engine's UnityEngine.Object (not the engine): a destroyed object equals null.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public String name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return (!a || !b) ? !a == !b : ReferenceEquals(a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return base.Equals(o); }
		public override int GetHashCode () { return base.GetHashCode(); }

		// The array's run-time type is type[], as the engine gives it.
		public static Object[] FindObjectsOfType (Type type) {
			List<Component> found = Engine.Live(type);
			Array typed = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				typed.SetValue(found[i], i);
			return (Object[])typed;
		}

		public static Object FindObjectOfType (Type type) {
			List<Component> found = Engine.Live(type);
			return found.Count > 0 ? found[0] : null;
		}

		public static void Destroy (Object o) {
			o.destroyed = true;
			if (o is GameObject gameObject)
				foreach (Component c in gameObject.components)
					c.destroyed = true;
		}

		// Keeps the whole GameObject across level loads.
		public static void DontDestroyOnLoad (Object o) {
			(o as GameObject ?? ((Component)o).gameObject).persistent = true;
		}
	}
}
