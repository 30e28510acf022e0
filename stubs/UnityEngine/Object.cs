// A stand-in for the engine (not on these machines): its objects, components and transforms, with
// only the members that src/ calls, each doing the engine's work in its plainest form.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			// A component passed here fails the cast in this stub, unlike Unity, which copies the
			// component's object and returns the copied component.
			return Engine.instantiate((GameObject)original, position, rotation);
		}

		// The object and its children leave the scene at the end of the frame.
		public static void Destroy(Object obj) {
			// Destroying a component does nothing in this stub, unlike Unity, which removes it
			// from its object.
			if (obj is GameObject g) Engine.destroyed.Add(g);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public AudioSource audio => gameObject.GetComponent(typeof(AudioSource)) as AudioSource;

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	public class GameObject : Object {
		public readonly Transform transform;
		public readonly List<Component> components = new List<Component>();

		// A new object is in the scene; Engine.prefab takes one out of it.
		public GameObject(string name) {
			this.name = name;
			transform = new Transform(this);
			Engine.objects.Add(this);
		}

		public Renderer renderer => GetComponent(typeof(Renderer)) as Renderer;

		public static GameObject Find(string name) {
			return Engine.objects.Find(g => g.name == name);
		}

		public Component AddComponent(Type type) {
			// No Awake or OnEnable is called here, unlike Unity, which calls them at once for an
			// active object.
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(string type) {
			return components.Find(c => c.GetType().Name == type);
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public void SendMessage(string message) {
			SendMessage(message, null);
		}

		// Every method of that name on the object's components, enabled or not, public or not.
		public void SendMessage(string message, object value) {
			bool received = false;
			foreach (var c in components.ToList()) received |= Engine.call(c, message, value);
			if (!received) Debug.Log("SendMessage " + message + " has no receiver!");
		}
	}

	public class Transform {
		public readonly GameObject gameObject;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public readonly List<Transform> children = new List<Transform>();
		Transform parent_transform;

		public Transform(GameObject game_object) {
			gameObject = game_object;
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get => parent_transform;
			set {
				var world_position = position;
				var world_rotation = rotation;
				attach(value);
				position = world_position;
				rotation = world_rotation;
			}
		}

		internal void attach(Transform new_parent) {
			parent_transform?.children.Remove(this);
			parent_transform = new_parent;
			new_parent?.children.Add(this);
		}

		public Vector3 position {
			get => parent_transform == null ? localPosition : parent_transform.to_world(localPosition);
			set => localPosition = parent_transform == null ? value : parent_transform.to_local(value);
		}

		public Quaternion rotation {
			get => parent_transform == null ? localRotation : parent_transform.rotation * localRotation;
			set => localRotation = parent_transform == null ? value : Quaternion.Inverse(parent_transform.rotation) * value;
		}

		public void Rotate(float x, float y, float z) {
			localRotation = localRotation * Quaternion.Euler(x, y, z);
		}

		Vector3 to_world(Vector3 point) {
			var p = localPosition + localRotation * new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
			return parent_transform == null ? p : parent_transform.to_world(p);
		}

		Vector3 to_local(Vector3 world) {
			if (parent_transform != null) world = parent_transform.to_local(world);
			var p = Quaternion.Inverse(localRotation) * (world - localPosition);
			return new Vector3(p.x / localScale.x, p.y / localScale.y, p.z / localScale.z);
		}
	}
}
