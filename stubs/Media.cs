// Stand-in of the Unity engine's GUI, art, audio, animation and camera: nothing is drawn or heard; each keeps what it was asked for, for the example to print.
using System.Collections.Generic;

namespace UnityEngine {

	public class Texture : Object {
	}

	public class AudioClip : Object {
	}

	public class GUIStyle {
	}

	public class GUISkin : Object {

		public GUIStyle[] customStyles;
	}

	public static class GUI {

		public static GUISkin skin;
		public static Color color = new Color (1, 1, 1, 1);
		public static List<string> drawn = new List<string> ();

		public static void DrawTexture (Rect position, Texture image) {
			drawn.Add (image.name + " " + (int)position.width);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			drawn.Add ("'" + text + "'");
		}
	}

	public static class AudioListener {

		public static float volume = 1f;
	}

	public class AudioSource : Behaviour {

		public float volume = 1f;
		public bool mute;
		public AudioClip clip;
		public List<string> heard = new List<string> ();
		private float end;

		public bool isPlaying { get { return Time.time < end; } }

		public void Play () {
			end = Time.time + 1f;
			Hear (clip);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Hear (clip);
		}

		private void Hear (AudioClip clip) {
			if (!mute && volume > 0 && AudioListener.volume > 0) {
				heard.Add (clip.name);
			}
		}
	}

	public class AnimationState {

		public float speed = 1f;
		public float length = 1f;
	}

	public class Animation : Behaviour {

		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		private string playing;
		private float end;

		public AnimationState this[string name] {
			get {
				if (!states.ContainsKey (name)) {
					states[name] = new AnimationState ();
				}
				return states[name];
			}
		}

		// A clip that starts moves the object's children anew: their colliders may enter a trigger again.
		public void Play (string animation) {
			if (!IsPlaying (animation)) {
				playing = animation;
				end = Time.time + this[animation].length / this[animation].speed;
				Engine.touching.RemoveWhere (pair => pair.other.transform.parent == transform);
			}
		}

		public bool IsPlaying (string name) {
			return playing == name && Time.time < end;
		}
	}

	public class Camera : Behaviour {

		public static Camera main {
			get { return GameObject.FindWithTag ("MainCamera").GetComponent<Camera> (); }
		}
	}
}
