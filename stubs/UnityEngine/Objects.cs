// Stand-in for the Unity engine (Unity 4): the objects and components the scripts use, only the members they call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Removal is immediate here and only a GameObject may be passed. Unity also accepts
		/// components and destroys at the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject gone = (GameObject)obj;
			gone.destroyed = true;
			Engine.objects.Remove (gone);
		}

		// A copy of a GameObject and its components, in the loaded scene; its scripts start anew.
		public static Object Instantiate (Object original) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			copy.transform.position = source.transform.position;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			foreach (Component part in source.components) {
				Component copied = (Component)part.MemberwiseClone ();
				copied.gameObject = copy;
				if (copied is MonoBehaviour) {
					((MonoBehaviour)copied).started = false;
				}
				copy.components.Add (copied);
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.GetComponent<Rigidbody2D> (); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource> (); } }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform = new Transform ();
		public readonly List<Component> components = new List<Component> ();
		internal bool destroyed;

		// A new object joins the loaded scene.
		public GameObject (string name) {
			this.name = name;
			transform.gameObject = this;
			Engine.objects.Add (this);
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }

		/// <summary>
		/// Only the flag changes here. Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value) {
			activeSelf = value;
		}

		public Component AddComponent (Type componentType) {
			Component part = (Component)Activator.CreateInstance (componentType);
			part.gameObject = this;
			components.Add (part);
			return part;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public Component GetComponent (Type type) {
			return components.FirstOrDefault (type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : Component {
			return (T)GetComponent (typeof (T));
		}

		public void SendMessage (string methodName) {
			if (!Send (methodName, null)) {
				Console.WriteLine ("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal bool Send (string methodName, object value) {
			bool received = false;
			foreach (Component part in components.ToArray ()) {
				received |= Engine.Call (part, methodName, value);
			}
			return received;
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.Where (o => o.activeSelf && o.tag == tag).ToArray ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Translate (Vector3 translation) {
			position = position + translation;
		}

		public void Rotate (Vector3 angles) {
			eulerAngles = eulerAngles + angles;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			Rotate (new Vector3 (xAngle, yAngle, zAngle));
		}
	}

	/// <summary>
	/// Unity's Collider2D is abstract and cannot be added itself; here it can be added as a plain
	/// trigger-or-solid collider.
	/// </summary>
	public class Collider2D : Component {
		public bool isTrigger;
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	// A body of mass 1 with no gravity: forces change its velocity, frames move it by that velocity.
	public class Rigidbody2D : Component {
		public Vector2 velocity;

		public void AddForce (Vector2 force) {
			velocity = new Vector2 (velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
		}
	}

	public class AudioClip : Object {
	}

	// There is no sound device here: a clip plays silently.
	public class AudioSource : Component {
		public void PlayOneShot (AudioClip clip) {
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
