// Stand-in for Unity's engine API: the scene's objects, their components and raycasts against sphere colliders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class GameObject {
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		public string name;
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public static GameObject Find (string name) => scene.Find (o => o.name == name);

		public static GameObject FindGameObjectWithTag (string tag) => scene.Find (o => o.tag == tag);
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// Unity's console log, not the screen.
		public static void print (object message) => Console.Error.WriteLine (message);
	}

	// Position and rotation are kept relative to the parent, so a child moves rigidly with it.
	public class Transform : Component {
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		Transform parentTransform;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 position {
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation {
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value;
		}

		// A new parent keeps the child's world position and rotation.
		public Transform parent {
			get => parentTransform;
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void Rotate (Vector3 eulers) => rotation = rotation * Quaternion.Euler (eulers);

		public void Translate (Vector3 translation) => position = position + rotation * translation;

		// Forward toward the point, with no roll about it.
		public void LookAt (Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			float yaw = MathF.Atan2 (d.x, d.z), pitch = -MathF.Atan2 (d.y, MathF.Sqrt (d.x * d.x + d.z * d.z));
			rotation = Quaternion.Euler (new Vector3 (pitch, yaw, 0) * (180 / MathF.PI));
		}
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60;
		public int cullingMask = -1;

		public static Camera main => GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> ();
	}

	// Nothing is drawn: a renderer only holds what it would draw with.
	public class Renderer : Behaviour {
	}

	public class MeshRenderer : Renderer {
	}

	public class SpriteRenderer : Renderer {
		public Color32 color = new Color32 (255, 255, 255, 255);
	}

	// Its radius scales with the largest part of the object's scale.
	public class SphereCollider : Component {
		public float radius = 0.5f;
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {
	}

	public static class Physics {
		// Every sphere collider on a layer in the mask that the ray enters within maxDistance; one the ray
		// starts inside is not hit.
		public static RaycastHit[] RaycastAll (Ray ray, float maxDistance, int layerMask) {
			var hits = new List<RaycastHit> ();
			foreach (GameObject o in GameObject.scene) {
				var collider = o.GetComponent<SphereCollider> ();
				if (collider == null || (layerMask & (1 << o.layer)) == 0) {
					continue;
				}
				Vector3 s = o.transform.localScale, m = ray.origin - o.transform.position;
				float r = collider.radius * Math.Max (Math.Abs (s.x), Math.Max (Math.Abs (s.y), Math.Abs (s.z)));
				// Where the ray enters the sphere: c <= 0 when it starts inside, d < 0 when it passes by.
				float b = Vector3.Dot (m, ray.direction), c = Vector3.Dot (m, m) - r * r, d = b * b - c;
				float distance = -b - MathF.Sqrt (d);
				if (c > 0 && d >= 0 && distance >= 0 && distance <= maxDistance) {
					hits.Add (new RaycastHit ());
				}
			}
			return hits.ToArray ();
		}
	}
}
