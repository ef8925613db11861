// Stand-in of the Unity engine: objects, components, the hierarchy, Instantiate and Destroy; only what the game's scripts and the example call.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {

		public static List<string> spawned = new List<string> ();

		public virtual string name { get; set; }

		public static Object Instantiate (Object original) {
			Transform from = Owner (original).transform;
			return Instantiate (original, from.position, from.rotation);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject from = Owner (original);
			GameObject copy = new GameObject (from.name + "(Clone)");
			foreach (Component component in from.components) {
				if (!(component is Transform)) {
					Component clone = (Component)component.MemberwiseClone ();
					clone.gameObject = copy;
					copy.components.Add (clone);
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			spawned.Add (from.name);
			return original is GameObject ? copy : copy.components.Find (c => c.GetType () == original.GetType ());
		}

		public static void Destroy (Object obj, float t) {
			GameObject gameObject = Owner (obj);
			Engine.Later (t, () => {
				gameObject.SetActive (false);
				Engine.objects.Remove (gameObject);
			});
		}

		static GameObject Owner (Object obj) {
			return obj as GameObject ?? ((Component)obj).gameObject;
		}
	}

	public class Component : Object {

		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return gameObject.animation; } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {

		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.Later (time, () => Engine.Call (this, methodName));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.Later (time, () => {
				Engine.Call (this, methodName);
				InvokeRepeating (methodName, repeatRate, repeatRate);
			});
		}

		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public class GameObject : Object {

		internal List<Component> components = new List<Component> ();
		public string tag = "";
		public Transform transform;
		private bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Animation animation { get { return GetComponent<Animation> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public void SetActive (bool value) {
			active = value;
		}

		public Component AddComponent (Type componentType) {
			Component component = (Component)Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Transform : Component {

		public Transform parent;
		public Vector3 localPosition;
		public Quaternion rotation;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 localEulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation.eulerAngles = value; }
		}

		public Vector3 forward {
			get {
				float pitch = rotation.eulerAngles.x * Mathf.Deg2Rad, yaw = rotation.eulerAngles.y * Mathf.Deg2Rad;
				return new Vector3 (MathF.Sin (yaw) * MathF.Cos (pitch), -MathF.Sin (pitch), MathF.Cos (yaw) * MathF.Cos (pitch));
			}
		}

		public void LookAt (Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			rotation.eulerAngles = new Vector3 (-MathF.Atan2 (d.y, MathF.Sqrt (d.x * d.x + d.z * d.z)) / Mathf.Deg2Rad, MathF.Atan2 (d.x, d.z) / Mathf.Deg2Rad, 0);
		}
	}
}
