// A stand-in for the game engine's physics queries: no simulation; the host sends the contacts.
// A collider's box is the object's position plus its center, of its size. It is not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;

		/// <summary>
		/// A Collider or MeshCollider counts here as a unit box at the object's position, whatever
		/// its mesh; the engine uses the real shape.
		/// </summary>
		internal virtual Vector3 Center { get { return transform.position; } }
		internal virtual Vector3 Size { get { return Vector3.one; } }

		internal bool Queryable (int layerMask) {
			return enabled && gameObject.activeInHierarchy && (layerMask & (1 << gameObject.layer)) != 0;
		}
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override Vector3 Center { get { return transform.position + center; } }
		internal override Vector3 Size { get { return size; } }
	}

	public class MeshCollider : Collider {
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
	}

	public struct ContactPoint {
		public Vector3 point;
		public Vector3 normal;

		public ContactPoint (Vector3 point, Vector3 normal) {
			this.point = point;
			this.normal = normal;
		}
	}

	// Made by the host: the other collider of a contact.
	public class Collision {
		public readonly Collider collider;
		public readonly ContactPoint[] contacts;

		public Collision (Collider collider, params ContactPoint[] contacts) {
			this.collider = collider;
			this.contacts = contacts;
		}

		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit {
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics {
		internal static readonly List<KeyValuePair<Collider, Collider>> ignored = new List<KeyValuePair<Collider, Collider>>();

		static IEnumerable<Collider> Colliders (int layerMask) {
			foreach (GameObject obj in Engine.objects)
				foreach (Collider collider in obj.components.FindAll(c => c is Collider))
					if (collider.Queryable(layerMask))
						yield return collider;
		}

		public static Collider[] OverlapSphere (Vector3 center, float radius, int layerMask) {
			List<Collider> found = new List<Collider>();
			foreach (Collider collider in Colliders(layerMask)) {
				Vector3 c = collider.Center, half = collider.Size / 2;
				Vector3 nearest = new Vector3(Math.Max(c.x - half.x, Math.Min(center.x, c.x + half.x)), Math.Max(c.y - half.y, Math.Min(center.y, c.y + half.y)), Math.Max(c.z - half.z, Math.Min(center.z, c.z + half.z)));
				if (Vector3.Distance(nearest, center) <= radius)
					found.Add(collider);
			}
			return found.ToArray();
		}

		// The nearest box that the ray meets within maxDistance; a box holding the origin is not met.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = float.MaxValue;
			foreach (Collider collider in Colliders(-1)) {
				Vector3 c = collider.Center, half = collider.Size / 2;
				if (origin.x >= c.x - half.x && origin.x <= c.x + half.x && origin.y >= c.y - half.y && origin.y <= c.y + half.y && origin.z >= c.z - half.z && origin.z <= c.z + half.z)
					continue;
				float near = 0, far = maxDistance;
				float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z }, lo = { c.x - half.x, c.y - half.y, c.z - half.z }, hi = { c.x + half.x, c.y + half.y, c.z + half.z };
				for (int i = 0; i < 3 && near <= far; i++) {
					if (Math.Abs(dir[i]) < 1e-7f) {
						if (o[i] < lo[i] || o[i] > hi[i])
							far = -1;
						continue;
					}
					float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < best) {
					best = near;
					hit.collider = collider;
					hit.distance = near;
					hit.point = origin + d * near;
				}
			}
			return hit.collider != null;
		}

		/// <summary>
		/// Pairs are only added, and repeats are kept; the engine's IgnoreCollision also takes a
		/// flag that undoes the ignoring.
		/// </summary>
		public static void IgnoreCollision (Collider a, Collider b) {
			ignored.Add(new KeyValuePair<Collider, Collider>(a, b));
		}

		public static bool GetIgnoreCollision (Collider a, Collider b) {
			return ignored.Exists(p => (p.Key == a && p.Value == b) || (p.Key == b && p.Value == a));
		}
	}
}
