// Stand-in of the Unity engine's physics: every collider is a sphere (a stand-in simplification), and the raycast.
using System;

namespace UnityEngine {

	public class Collider : Component {

		public bool isTrigger;
		public float radius = 0.5f;
	}

	public class Rigidbody : Component {

		public RigidbodyConstraints constraints;
	}

	public enum RigidbodyConstraints { FreezeAll = 126 }

	public struct RaycastHit {

		public Vector3 point;
		public Collider collider;
		public Transform transform;
	}

	public static class Physics {

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit ();
			float nearest = float.MaxValue;
			foreach (Collider collider in Engine.Live<Collider> ()) {
				Vector3 m = origin - collider.transform.position;
				float b = Vector3.Dot (m, direction), c = Vector3.Dot (m, m) - collider.radius * collider.radius;
				float t = -b - MathF.Sqrt (b * b - c);
				if (c > 0 && t > 0 && t < nearest) {
					nearest = t;
					hitInfo = new RaycastHit { point = origin + direction * t, collider = collider, transform = collider.transform };
				}
			}
			return hitInfo.collider != null;
		}
	}
}
