// Stand-in for the engine's components (UnityEngine, UnityEngine.UI): they hold what is set.
using System.Collections.Generic;

namespace UnityEngine {
	public class Sprite : Object {
	}

	public class Animator : Behaviour {
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}
	}

	public class AudioSource : Behaviour {
		public bool mute, isPlaying;

		/// <summary>
		/// Play only sets a flag here and no sound is produced, unlike Unity.
		/// </summary>
		public void Play() {
			isPlaying = true;
		}
	}

	public class Material {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}
}
