// Stand-in for the Unity engine (Unity 4): its static services and values, and the host's part
// (Engine: frames, scenes, key presses and contacts) that Unity's player does and the example drives.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject> ();
		public static Action<string> sceneBuilder;
		public static bool quitting;

		// One frame: Start once for each script before its first update, then FixedUpdate, the bodies' moves and Update.
		// Scripts of inactive or destroyed objects, and of a scene that a load has ended, get no calls.
		public static void Frame () {
			GameObject[] scene = objects.ToArray ();
			CallAll (scene, "Start");
			CallAll (scene, "FixedUpdate");
			foreach (GameObject o in scene) {
				Rigidbody2D body = o.GetComponent<Rigidbody2D> ();
				if (body != null && o.activeSelf && !o.destroyed) {
					o.transform.position = o.transform.position + new Vector3 (body.velocity.x, body.velocity.y, 0) * Time.deltaTime;
				}
			}
			CallAll (scene, "Update");
			Input.down.Clear ();
		}

		static void CallAll (GameObject[] scene, string method) {
			foreach (GameObject o in scene) {
				foreach (Component part in o.components.ToArray ()) {
					MonoBehaviour script = part as MonoBehaviour;
					if (o.destroyed || !o.activeSelf) {
						break;
					}
					// Start only before the first update, the updates only after Start
					if (script == null || script.started == (method == "Start")) {
						continue;
					}
					script.started = true;
					Call (script, method, null);
				}
			}
		}

		internal static bool Call (Component part, string method, object value) {
			MethodInfo found = part.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found == null) {
				return false;
			}
			found.Invoke (part, BindingFlags.DoNotWrapExceptions, null, found.GetParameters ().Length == 0 ? null : new object[] { value }, null);
			return true;
		}

		// The key is down during the next frame.
		public static void PressKey (KeyCode key) {
			Input.down.Add (key);
		}

		// Two objects touch ("Enter") or part ("Exit"): both get OnTrigger…2D with the other's collider when either
		// collider is a trigger, else OnCollision…2D. Without both colliders, or with the pair ignored, there is no contact.
		public static void Contact (GameObject a, GameObject b, string phase) {
			Collider2D first = a.collider2D, second = b.collider2D;
			if (first == null || second == null || Physics2D.GetIgnoreCollision (first, second)) {
				return;
			}
			if (first.isTrigger || second.isTrigger) {
				a.Send ("OnTrigger" + phase + "2D", second);
				b.Send ("OnTrigger" + phase + "2D", first);
			} else {
				a.Send ("OnCollision" + phase + "2D", new Collision2D { gameObject = b });
				b.Send ("OnCollision" + phase + "2D", new Collision2D { gameObject = a });
			}
		}
	}

	public static class Application {
		public static string persistentDataPath;
		public static string loadedLevelName;

		// Ends the loaded scene and builds the named one through the host's scene builder.
		public static void LoadLevel (string name) {
			foreach (GameObject o in Engine.objects) {
				o.destroyed = true;
			}
			Engine.objects.Clear ();
			loadedLevelName = name;
			Engine.sceneBuilder (name);
		}

		// There is no browser here: the address is printed.
		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
		}

		public static void Quit () {
			Engine.quitting = true;
		}
	}

	public static class Time {
		public static float deltaTime { get { return 0.02f; } }
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) {
			return down.Contains (key);
		}
	}

	public static class Random {
		static System.Random source = new System.Random ();

		public static int Range (int min, int max) {
			return source.Next (min, max);
		}
	}

	public static class Physics2D {
		static HashSet<(Collider2D, Collider2D)> ignored = new HashSet<(Collider2D, Collider2D)> ();

		public static void IgnoreCollision (Collider2D collider1, Collider2D collider2) {
			ignored.Add ((collider1, collider2));
			ignored.Add ((collider2, collider1));
		}

		public static bool GetIgnoreCollision (Collider2D collider1, Collider2D collider2) {
			return ignored.Contains ((collider1, collider2));
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}
}
