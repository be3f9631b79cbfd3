// Stand-in for the Unity engine: camera, canvas, renderer and sound, holding what the scripts set; no screen or sound device here.
using System;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float fieldOfView = 60;
		public Color backgroundColor;
	}

	public class Canvas : Behaviour {
	}

	public class Material {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class AudioClip : Object {
		public AudioClip(string name) {
			this.name = name;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		public void PlayOneShot(AudioClip clip, float volumeScale) {
			Console.WriteLine("sound " + clip.name);
		}

		public void Play() {
			Console.WriteLine("music " + clip.name);
		}
	}
}
