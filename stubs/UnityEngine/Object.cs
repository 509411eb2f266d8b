// Stand-in for the Unity 4 engine's Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform: plain objects in one scene list that Host runs frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public string name { get; set; }

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			return ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
		}
		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}
		public override bool Equals(object other) {
			return ReferenceEquals(this, other);
		}
		public override int GetHashCode() {
			return base.GetHashCode();
		}
		public static void Destroy(Object obj) {
			// Only GameObjects can be destroyed here, and a component throws InvalidCastException,
			// whereas Unity's Destroy removes a component from its object.
			Host.destroying.Add((GameObject)obj);
		}
		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}
		public static Object Instantiate(Object original) {
			return Host.Copy((GameObject)original);
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject copy = Host.Copy((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}
		public T AddComponent<T>() where T : Component, new() {
			return (T)Add(new T());
		}
		internal Component Add(Component component) {
			component.gameObject = this;
			// As the engine's serializer does, a new component's public arrays and strings start empty.
			foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
				if (f.GetValue(component) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(component, "");
				if (f.FieldType.IsArray) f.SetValue(component, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : class {
			foreach (Component c in components) {
				if (c is T) return c as T;
			}
			return null;
		}
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public bool activeSelf { get { return active; } }
		/// <summary>
		/// Unity's Transform applies the parents' rotation and scale to world position; this stub
		/// only adds their positions.
		/// </summary>
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		/// <summary>
		/// Activating here calls no OnEnable, unlike Unity. A never-awoken component gets Awake and
		/// Start only in the next Host.Frame.
		/// </summary>
		public void SetActive(bool value) {
			if (!value && activeInHierarchy) Host.Disable(this);
			active = value;
		}
		public void SendMessage(string methodName) {
			SendMessage(methodName, SendMessageOptions.RequireReceiver);
		}
		public void SendMessage(string methodName, SendMessageOptions options) {
			bool found = activeInHierarchy && Host.Send(this, methodName);
			if (!found && options == SendMessageOptions.RequireReceiver) {
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}
		public static GameObject Find(string name) {
			return Host.objects.Find(o => o.name == name && o.activeInHierarchy);
		}
		/// <summary>
		/// In this stub a tag that is not defined gives null; Unity throws for it.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) {
			return Host.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Host.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object {
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public T GetComponent<T>() where T : class {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// This is a plain field here, so switching it calls no OnEnable or OnDisable, which
		/// Unity's property does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) {
			InvokeRepeating(methodName, time, -1);
		}
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Host.invokes.Add(new Host.Invoke { target = this, method = methodName, due = Host.time + time, repeat = repeatRate });
		}
		public void CancelInvoke() {
			Host.invokes.RemoveAll(i => i.target == this);
		}
		public void StartCoroutine(IEnumerator routine) {
			Host.Resume(new Host.Routine { owner = this, body = routine, frame = Host.frame });
		}
		public static void print(object message) {
			Debug.Log(message);
		}
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; }
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
		// As in the engine, a new parent keeps the world position.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 keep = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = keep;
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) {
			return children[index];
		}
	}
}
