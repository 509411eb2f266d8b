// Stand-in for the Unity 4 engine's built-in components and assets: renderers, sprites, 2D
// collider, camera, animator and audio, holding only the state that scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Renderer : Component {
		public bool enabled = true;
		public int sortingOrder;
		public Material material;
	}

	public struct Material {
		public Vector2 mainTextureOffset;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object {
		public Texture2D texture;
		/// <summary>
		/// Ignores rect and pivot and keeps only the texture, whereas Unity's sprite uses that area
		/// and pivot.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { texture = texture };
		}
	}

	public class Texture2D : Object {
		public int width, height;
		public Texture2D(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public class Collider2D : Behaviour {
	}

	public class Camera : Behaviour {
		public float aspect;
		public static Camera main {
			get { GameObject o = GameObject.FindGameObjectWithTag("MainCamera"); return o == null ? null : o.GetComponent<Camera>(); }
		}
	}

	public class Animator : Behaviour {
		public float speed = 1;
		[NonSerialized] Dictionary<string, object> values = new Dictionary<string, object>();
		public void SetInteger(string name, int value) {
			values[name] = value;
		}
		public int GetInteger(string name) {
			return values.ContainsKey(name) ? (int)values[name] : 0;
		}
		public void SetBool(string name, bool value) {
			values[name] = value;
		}
		public bool GetBool(string name) {
			return values.ContainsKey(name) && (bool)values[name];
		}
	}

	public class AudioClip : Object {
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		[NonSerialized] bool playing;
		[NonSerialized] double playAt;
		// Audio runs on real time, so a delay passes whatever Time.timeScale is.
		public bool isPlaying { get { return playing && Host.realTime >= playAt - 1e-6; } }
		public void Play() {
			PlayDelayed(0);
		}
		public void PlayDelayed(float delay) {
			playing = true;
			playAt = Host.realTime + delay;
		}
		public void Stop() {
			playing = false;
		}
		/// <summary>
		/// This is the same as Stop here, since there is no play position; Unity's Pause keeps the
		/// position so playback can resume where it left off.
		/// </summary>
		public void Pause() {
			playing = false;
		}
	}
}
