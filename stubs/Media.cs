// Stand-in for the engine's sound, rendering and animation (not the engine): nothing is heard or
// drawn; PlayOneShot and CrossFade leave a trace of what was played.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioClip : Object { }

	public class AudioSource : Component {
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot (AudioClip clip) {
			played.Add(clip);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Texture : Object { }

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Animation : Component {
		public List<String> played = new List<String>();

		public void CrossFade (String animation, float fadeLength) {
			played.Add(animation);
		}
	}
}
