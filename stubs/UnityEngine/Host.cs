// Stand-in for the Unity 4 engine's player loop, with the calls a host program (the example, a
// test) makes in the engine's place: step frames, tap, press a key, report a trigger contact,
// register scene builders, hold prefabs out of the scene, read what was opened, quit or thrown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Host {
		internal class Invoke {
			public MonoBehaviour target;
			public string method;
			public double due;
			public float repeat;
		}
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
		}
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> destroying = new List<GameObject>();
		internal static List<Invoke> invokes = new List<Invoke>();
		internal static List<Routine> routines = new List<Routine>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string level;
		internal static int frame;
		internal static double time, realTime;

		// Seconds of real time per frame.
		public static float step = 0.02f;
		public static List<string> urls = new List<string>();
		public static bool quit;
		public static List<Exception> errors = new List<Exception>();
		public static event Action tweens;

		public static void Scene(string name, Action build) {
			scenes[name] = build;
		}
		public static GameObject Prefab(GameObject prefab) {
			objects.Remove(prefab);
			foreach (Transform child in prefab.transform.children) Prefab(child.gameObject);
			return prefab;
		}
		public static void Tap(GameObject target) {
			if (!target.activeInHierarchy || target.collider2D == null || !target.collider2D.enabled) return;
			// All four mouse messages arrive in one call, whereas Unity sends them over the frames
			// of a real press and release.
			foreach (string message in new[] { "OnMouseEnter", "OnMouseDown", "OnMouseUpAsButton", "OnMouseExit" }) {
				Send(target, message);
			}
		}
		public static void Press(KeyCode key) {
			pressed.Add(key);
		}
		public static void Contact(GameObject trigger, GameObject other) {
			if (trigger.activeInHierarchy) Send(trigger, "OnTriggerEnter2D", other.collider2D);
		}
		public static void Run(float seconds) {
			for (int i = 0; i < Math.Round(seconds / step); i++) Frame();
		}
		public static void Frame() {
			frame++;
			Time.unscaledDeltaTime = step;
			// Every frame lasts exactly step seconds, unlike Unity's measured frame time; with
			// timeScale 0.5 and the default step, deltaTime is 0.01.
			Time.deltaTime = step * Time.timeScale;
			realTime += step;
			time += Time.deltaTime;
			keys = pressed;
			pressed = new HashSet<KeyCode>();
			foreach (MonoBehaviour b in Behaviours()) {
				// Awake runs here only in the first frame after the component is added or its
				// object becomes active, whereas Unity calls it inside AddComponent or during the
				// scene load.
				if (!b.awoken && b.gameObject.activeInHierarchy) {
					b.awoken = true;
					Call(b, "Awake");
				}
			}
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) Call(b, "Update");
			}
			foreach (Invoke i in invokes.ToArray()) {
				if (!invokes.Contains(i) || i.due > time + 1e-6) continue;
				if (i.repeat < 0) invokes.Remove(i); else i.due += i.repeat;
				Call(i.target, i.method);
			}
			// A yield of anything but a WWW resumes on the next frame. A WWW makes the frame wait
			// up to a second per check until its fetch ends, where Unity's frames go on without
			// waiting.
			foreach (Routine r in routines.ToArray()) {
				if (r.owner == null || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frame && (!(r.body.Current is WWW) || ((WWW)r.body.Current).Wait())) Resume(r);
			}
			try {
				if (tweens != null) tweens();
			} catch (Exception e) {
				Throw(e);
			}
			foreach (GameObject o in destroying.ToArray()) Remove(o);
			destroying.Clear();
			if (level != null) Load();
		}
		public static void Reset() {
			foreach (GameObject o in objects.ToArray()) Remove(o);
			destroying.Clear();
			invokes.Clear();
			routines.Clear();
			scenes.Clear();
			urls.Clear();
			errors.Clear();
			pressed.Clear();
			level = null;
			quit = false;
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			AudioListener.pause = false;
			Application.loadedLevelName = "";
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		static void Load() {
			string name = level;
			level = null;
			foreach (GameObject o in objects.ToArray()) {
				if (o.transform.parent == null && !o.kept) Remove(o);
			}
			Application.loadedLevelName = name;
			if (scenes.ContainsKey(name)) scenes[name]();
		}
		static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray()) {
				foreach (Component c in o.components) {
					if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
				}
			}
			return list;
		}
		internal static void Resume(Routine r) {
			routines.Remove(r);
			try {
				if (r.body.MoveNext()) routines.Add(r);
			} catch (Exception e) {
				Throw(e);
			}
			r.frame = frame;
		}
		internal static bool Send(GameObject target, string method, params object[] args) {
			bool found = false;
			foreach (Component c in target.components.ToArray()) {
				if (c is MonoBehaviour && Call(c, method, args)) found = true;
			}
			return found;
		}
		static bool Call(object target, string method, params object[] args) {
			MethodInfo m = Array.Find(target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic),
				x => x.Name == method && x.GetParameters().Length == args.Length);
			if (m == null) return false;
			try {
				m.Invoke(target, args);
			} catch (TargetInvocationException e) {
				Throw(e.InnerException);
			}
			return true;
		}
		// As the engine does, an exception from a script is logged and the frame goes on.
		static void Throw(Exception e) {
			Debug.Log(e);
			errors.Add(e);
		}
		internal static void Disable(GameObject target) {
			foreach (Component c in target.components.ToArray()) {
				if (c is MonoBehaviour && c.awoken && ((MonoBehaviour)c).enabled) Call(c, "OnDisable");
			}
			foreach (Transform child in target.transform.children.ToArray()) {
				if (child.gameObject.activeSelf) Disable(child.gameObject);
			}
		}
		static void Remove(GameObject target) {
			if (target.destroyed) return;
			if (target.activeInHierarchy) Disable(target);
			if (target.transform.parent != null) target.transform.parent.children.Remove(target.transform);
			Drop(target);
		}
		static void Drop(GameObject target) {
			foreach (Component c in target.components.ToArray()) {
				if (c is MonoBehaviour && c.awoken) Call(c, "OnDestroy");
				c.destroyed = true;
			}
			foreach (Transform child in target.transform.children.ToArray()) Drop(child.gameObject);
			target.destroyed = true;
			objects.Remove(target);
			invokes.RemoveAll(i => i.target.gameObject == target);
		}

		internal static GameObject Copy(GameObject original) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Clone(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = original.transform.position;
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			}
			return copy;
		}
		static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(original.name);
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.tag = original.tag;
			copy.active = original.active;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.rotation = original.transform.rotation;
			foreach (Component c in original.components) {
				if (!(c is Transform)) map[c] = copy.Add((Component)Activator.CreateInstance(c.GetType()));
			}
			foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform, map);
			return copy;
		}
		// Copies what the engine serializes: a script's public fields, a built-in component's state.
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map) {
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if ((f.IsPublic || t.Namespace == "UnityEngine") && !f.IsDefined(typeof(NonSerializedAttribute))) f.SetValue(to, Map(f.GetValue(from), map));
				}
			}
		}
		static object Map(object value, Dictionary<Object, Object> map) {
			if (value is Object && map.ContainsKey((Object)value)) return map[(Object)value];
			if (!(value is Array)) return value;
			Array copy = (Array)((Array)value).Clone();
			for (int i = 0; i < copy.Length; i++) copy.SetValue(Map(copy.GetValue(i), map), i);
			return copy;
		}
	}
}
