// Stand-in for the Unity 4 engine's object model (UnityEngine.Object, GameObject, Component and the
// components the game's scripts use), written from the scripts' calls. No rendering, physics or
// animation: the host part (EngineHost) drives the script messages and delivers physics messages.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		internal bool destroyed, kept;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		public static void DontDestroyOnLoad(Object target) { target.kept = true; }

		public static void Destroy(Object target) { ((GameObject)target).Destroy(); }
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();

		public string tag = "Untagged";

		public bool activeSelf { get; private set; } = true;

		public Transform transform { get; }

		public GameObject gameObject => this;

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public AudioSource audio => GetComponent<AudioSource>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			EngineHost.Objects.Add(this);
		}

		public static GameObject Find(string name) => EngineHost.Objects.FirstOrDefault(o => o.activeSelf && o.name == name);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// A script on an active object wakes at once; on an inactive one, when the object is first
		/// activated, so its fields can be set first, as a scene sets them.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour script && activeSelf) EngineHost.Wake(script);
			return component;
		}

		public void SetActive(bool value) {
			if (activeSelf == value) return;
			activeSelf = value;
			if (value) {
				foreach (var script in components.OfType<MonoBehaviour>().ToArray()) EngineHost.Wake(script);
			} else {
				EngineHost.Routines.RemoveAll(r => r.owner.gameObject == this);
			}
		}

		/// <summary>
		/// Calls the named method, private ones too, on every script of the object.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			bool received = false;
			foreach (var script in components.OfType<MonoBehaviour>().ToArray()) {
				received |= EngineHost.Call(script, methodName, value);
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}

		internal void Destroy() {
			destroyed = true;
			foreach (var component in components) component.destroyed = true;
			EngineHost.Objects.Remove(this);
			EngineHost.Routines.RemoveAll(r => r.owner.gameObject == this);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Collider collider => GetComponent<Collider>();

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;

		public void StartCoroutine(IEnumerator routine) {
			EngineHost.Step(new EngineHost.Routine { owner = this, body = routine });
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component {
		Vector3 forward = Vector3.forward;

		public Vector3 position;

		public Vector3 localScale = Vector3.one;

		public Transform parent;

		public Transform root => parent == null ? this : parent.root;

		public void LookAt(Vector3 worldPosition) {
			forward = (worldPosition - position).normalized;
		}

		/// <summary>
		/// Moves along the transform's own axes: z forward, y up, x right.
		/// </summary>
		public void Translate(Vector3 translation) {
			var right = new Vector3(forward.z, 0f, -forward.x).normalized;
			var up = new Vector3(forward.y * right.z, forward.z * right.x - forward.x * right.z, -forward.y * right.x);
			position = position + right * translation.x + up * translation.y + forward * translation.z;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 one => new Vector3(1f, 1f, 1f);

		public static Vector3 forward => new Vector3(0f, 0f, 1f);

		public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);

		internal Vector3 normalized => this * (1f / magnitude);

		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public class Collider : Component {
		public bool isTrigger;
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class MeshCollider : Collider { }

	/// <summary>
	/// What the host hands to OnCollisionEnter: the other object's collider.
	/// </summary>
	public class Collision {
		public Collider collider;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class MeshRenderer : Component {
		public bool enabled = true;
	}

	public class AudioSource : Behaviour {
		public void Play() { Debug.Log("AudioSource plays on " + name); }
	}

	/// <summary>
	/// Nothing is animated here: a parameter set on the animator changes nothing.
	/// </summary>
	public class Animator : Behaviour {
		public void SetBool(string name, bool value) { }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
