// Stand-in for the Unity engine: objects and components, as the game's scripts use them.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		// The object goes at the end of the frame.
		public static void Destroy(Object obj) {
			Engine.destroyed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name);
		}

		// Calls the message on each of the object's scripts that has it.
		internal void SendMessage(string methodName) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList()) {
				script.Call(methodName);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void Invoke(string methodName, float time) {
			Engine.invokes.Add((this, methodName, Engine.time + time));
		}

		// Messages are the script's own methods, found by name.
		internal void Call(string methodName) {
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)?.Invoke(this, null);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Moves along the object's own axes.
		public void Translate(Vector3 translation) {
			position += rotation * translation;
		}

		// Turns about the object's own axes.
		public void Rotate(Vector3 eulers) {
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) {
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		// Turns position and rotation about a world point.
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}
}
