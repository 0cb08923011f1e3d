// Stand-in for the Unity 4 engine (not Unity's code): the built-in components and assets the
// scripts use. Textures and clips are blank placeholders with names; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine {
	public class Renderer : Behaviour {
		/// <summary>The renderer's own material, white until set; a shared one may be put in its place.</summary>
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer {
	}

	public class Collider : Behaviour {
	}

	public class Material {
		public Color color = Color.white;
		public Texture mainTexture;
		/// <summary>The shader colours set by name.</summary>
		public readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public void SetColor(string propertyName, Color color) {
			colors[propertyName] = color;
		}
	}

	public class Texture : Object {
		public float mipMapBias;
	}

	public class Texture2D : Texture {
	}

	public class AudioClip : Object {
	}

	public class TextMesh : Component {
		public string text;
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		/// <summary>The clip last started by Play.</summary>
		public AudioClip playing;

		public void Play() {
			playing = clip;
		}
	}

	public class ParticleSystem : Component {
		public bool enableEmission = true;
		public float startSpeed;
		public float emissionRate;
	}
}
