// Stand-in for the Unity engine: the player loop, a frame at a time, and its 2D physics step.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		// The host's scene builders, by name: each creates its scene's objects as the editor would have.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour script, string methodName, double time)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static string nextLevel;
		internal static double time;
		static double fixedTime;

		public static IEnumerable<GameObject> Objects => objects;

		// Starts the game anew at the scene: no object, input or time is kept from before.
		public static void Boot(string scene) {
			objects.Clear();
			invokes.Clear();
			destroyed.Clear();
			time = fixedTime = 0;
			Input.Reset();
			Application.LoadLevel(scene);
			EndFrame();
		}

		public static void Frame() {
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started)) {
				script.started = true;
				script.Call("Start");
			}
			time += Time.deltaTime;
			for (fixedTime += Time.deltaTime; fixedTime >= 0.02 - 1e-6; fixedTime -= 0.02) {
				Send("FixedUpdate");
				Physics2D.Step();
			}
			Send("Update");
			foreach (var due in invokes.Where(i => i.time <= time + 1e-6).ToList()) {
				invokes.Remove(due);
				due.script.Call(due.methodName);
			}
			Send("LateUpdate");
			Input.keysDown.Clear();
			EndFrame();
		}

		static List<MonoBehaviour> Scripts() {
			return objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();
		}

		static void Send(string methodName) {
			foreach (MonoBehaviour script in Scripts().Where(s => s.started)) {
				script.Call(methodName);
			}
		}

		// A removed object's pending Invokes go with it.
		static void Remove(GameObject gameObject) {
			objects.Remove(gameObject);
			invokes.RemoveAll(i => i.script.gameObject == gameObject);
		}

		static void EndFrame() {
			destroyed.ForEach(Remove);
			destroyed.Clear();
			if (nextLevel != null) {
				string level = nextLevel;
				nextLevel = null;
				objects.Where(o => !o.kept).ToList().ForEach(Remove);
				Application.loadedLevelName = level;
				scenes[level]();
				Console.WriteLine("scene " + level);
			}
		}
	}

	static class Physics2D {
		const float step = 0.02f;

		// Moves each body, then pushes it out of any box it overlaps and bounces it off.
		internal static void Step() {
			foreach (Rigidbody2D body in Engine.objects.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList()) {
				body.velocity += body.force * step;
				body.force = new Vector2(0, 0);
				body.transform.position += (Vector3)(body.velocity * step);
				Collider2D box = body.GetComponent<Collider2D>();
				if (box == null || !box.enabled) {
					continue;
				}
				foreach (Collider2D other in Engine.objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null && c != box && c.enabled).ToList()) {
					Vector3 a = body.transform.position, b = other.transform.position;
					float side = a.x >= b.x ? 1 : -1, up = a.y >= b.y ? 1 : -1;
					float overlapX = (box.size.x + other.size.x) / 2 - Math.Abs(a.x - b.x);
					float overlapY = (box.size.y + other.size.y) / 2 - Math.Abs(a.y - b.y);
					if (overlapX <= 0 || overlapY <= 0) {
						continue;
					}
					if (overlapX < overlapY) {
						body.transform.position.x += side * overlapX;
						body.velocity.x = side * Math.Abs(body.velocity.x);
					} else {
						body.transform.position.y += up * overlapY;
						body.velocity.y = up * Math.Abs(body.velocity.y);
					}
					foreach (string message in new[] { "OnCollisionEnter2D", "OnCollisionExit2D" }) {
						body.gameObject.SendMessage(message);
						other.gameObject.SendMessage(message);
					}
				}
			}
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		internal Vector2 force;

		// Mass 1: the force changes the velocity at the next physics step.
		public void AddForce(Vector2 force) {
			this.force = this.force + force;
		}
	}

	public class Collider2D : Behaviour {
		public Vector2 size = new Vector2(1, 1);
	}
}
