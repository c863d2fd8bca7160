// Stand-in for the Unity engine, the game's host, which is not rebuilt here: objects and
// components, the scene and its loads, the frames, coroutines, messages and Destroy, with only
// what the scripts in src/ and the example call. No renderer and no physics: the host lays out
// the scenes and delivers contacts as messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b) {
			bool gone = (object)a == null || a.destroyed, otherGone = (object)b == null || b.destroyed;
			return gone || otherGone ? gone && otherGone : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		// A copy of the object, with its components and their field values.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject from = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject copy = new GameObject(from.name + "(Clone)");
			copy.tag = from.tag;
			copy.SetActive(from.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in from.components.Skip(1))
				copy.Add(c.Copy());
			if (original is GameObject)
				return copy as T;
			return copy.components[from.components.IndexOf((Component)(Object)original)] as T;
		}

		// At the end of the frame, or that many seconds of game time later.
		public static void Destroy(Object obj, float t = 0) {
			if (obj != null)
				Engine.doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object {
			return Engine.objects.Where(g => includeInactive || g.activeInHierarchy)
				.SelectMany(g => g.components).OfType<T>().ToArray();
		}

		internal static void DestroyNow(Object obj) {
			if (obj == null)
				return;
			GameObject go = obj as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform.children.ToArray())
					DestroyNow(child.gameObject);
				go.transform.parent = null;
				foreach (Component c in go.components)
					c.destroyed = true;
				go.destroyed = true;
				Engine.objects.Remove(go);
			} else if (!(obj is Transform)) {
				Component c = (Component)obj;
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}
	}

	public sealed class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			Add(new Transform());
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive(bool value) { active = value; }
		public bool CompareTag(string t) { return tag == t; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }

		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// The first active object of that name.
		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		// Calls the method of that name on every script of the object, as the engine delivers
		// button clicks and physics messages.
		public void SendMessage(string methodName) { Engine.Send(this, methodName, new object[0]); }
		public void SendMessage(string methodName, object value) { Engine.Send(this, methodName, new[] { value }); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string name { get { return gameObject.name; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal Component Copy() {
			Component c = (Component)MemberwiseClone();
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null)
				b.started = false;
			return c;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// Runs to the first yield now, then resumes once a frame; ends with its object.
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class AsyncOperation {
		internal string scene;
		public bool allowSceneActivation = true;
		public bool isDone { get; internal set; }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		// The current scene's objects are gone, then the scene of that name is laid out.
		public static void LoadLevel(string name) {
			foreach (GameObject g in Engine.objects.ToArray())
				Object.DestroyNow(g);
			Engine.doomed.Clear();
			Engine.routines.Clear();
			Engine.loading = null;
			loadedLevelName = name;
			SceneManager.Loaded(name);
		}

		// Loads at the start of a frame once allowSceneActivation is true.
		public static AsyncOperation LoadLevelAsync(string name) {
			return Engine.loading = new AsyncOperation { scene = name };
		}

		// The host's call, not the engine's: runs frames of 1/64 s for that many seconds, at least
		// one.
		public static void Run(float seconds) {
			int frames = Math.Max(1, (int)Math.Round(seconds * 64));
			for (int i = 0; i < frames; i++)
				Engine.Frame(1 / 64f);
		}
	}

	internal static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		internal static AsyncOperation loading;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		// A scene load that may go ahead, Start once before a script's first Update, then Update,
		// then coroutines, then due Destroys.
		internal static void Frame(float seconds) {
			if (loading != null && loading.allowSceneActivation) {
				AsyncOperation op = loading;
				Application.LoadLevel(op.scene);
				op.isDone = true;
			}
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var waiting = routines.ToArray();
			var scripts = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour b in scripts)
				if (b != null && b.enabled && !b.started) {
					b.started = true;
					Call(b, Method(b, "Start"), new object[0]);
				}
			foreach (MonoBehaviour b in scripts)
				if (b != null && b.enabled && b.started && b.gameObject.activeInHierarchy)
					Call(b, Method(b, "Update"), new object[0]);
			foreach (var r in waiting) {
				if (r.Key == null) {
					routines.Remove(r);
					continue;
				}
				AsyncOperation op = r.Value.Current as AsyncOperation;
				if ((op == null || op.isDone) && !Step(r.Value))
					routines.Remove(r);
			}
			foreach (var d in doomed.ToArray())
				if (d.Value <= Time.time) {
					doomed.Remove(d);
					Object.DestroyNow(d.Key);
				}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
			if (Step(routine))
				routines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(owner, routine));
		}

		static bool Step(IEnumerator routine) {
			try {
				return routine.MoveNext();
			} catch (Exception e) {
				Debug.LogException(e);
				return false;
			}
		}

		internal static void Send(GameObject target, string name, object[] args) {
			bool received = false;
			foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>()) {
				MethodInfo m = Method(b, name);
				if (m == null)
					continue;
				received = true;
				Call(b, m, m.GetParameters().Length == 0 ? new object[0] : args);
			}
			if (!received)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		// The script's method of that name, or null; looked up once for each type.
		static MethodInfo Method(MonoBehaviour b, string name) {
			string key = b.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = b.GetType().GetMethod(name, Any);
			return m;
		}

		// An exception is logged and the frame goes on, as in the engine.
		static void Call(MonoBehaviour b, MethodInfo m, object[] args) {
			try {
				if (m != null)
					m.Invoke(b, args);
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
			}
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name { get; internal set; }
	}

	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager {
		// Where the host lays out the scene that was loaded.
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		internal static void Loaded(string name) {
			if (sceneLoaded != null)
				sceneLoaded(new Scene { name = name }, LoadSceneMode.Single);
		}
	}
}
