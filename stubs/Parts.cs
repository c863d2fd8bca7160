// Stand-in for the Unity engine's components and services that the game calls: Transform,
// camera, canvas, contacts, rigidbody, sound, touch input, saved values, fog and the log. No
// renderer, no physics solver and no sound device: each keeps only the state that it is given.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Transform : Component {
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();

		// Setting it keeps the world position and rotation.
		public Transform parent {
			get { return up; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (up != null)
					up.children.Remove(this);
				up = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}
		public Vector3 position {
			get { return up == null ? localPosition : up.position + up.rotation * localPosition; }
			set { localPosition = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position); }
		}
		public Quaternion rotation {
			get { return up == null ? localRotation : up.rotation * localRotation; }
			set { localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value; }
		}
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } }

		// Along its own axes.
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }
		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
	}

	public class Camera : Behaviour {
		// The first enabled camera tagged MainCamera.
		public static Camera main {
			get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); }
		}
	}

	public class Canvas : Behaviour {
	}

	// What a collision message carries: the other body.
	public class Collision {
		public GameObject gameObject;
	}

	public class Collider : Component {
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	// Keeps the velocity that pushes give it, as one physics step of 0.02 s would; nothing moves it.
	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;

		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) {
			Vector3 f = new Vector3(x, y, z);
			if (mode == ForceMode.Force || mode == ForceMode.Impulse)
				f = f / mass;
			if (mode == ForceMode.Force || mode == ForceMode.Acceleration)
				f = f * 0.02f;
			velocity = velocity + f;
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	public static class Input {
		public static bool multiTouchEnabled { get; set; }
		// Set by the host for the frames that fingers are down.
		public static Touch[] touches { get; set; } = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public static void SetFloat(string key, float value) { floats[key] = value; }
		public static float GetFloat(string key, float defaultValue = 0) {
			float f;
			return floats.TryGetValue(key, out f) ? f : defaultValue;
		}
	}

	public static class RenderSettings {
		public static float fogDensity = 0.01f;
	}

	// The player's log: standard error.
	public static class Debug {
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
		public Color color = new Color(0.2f, 0.2f, 0.2f, 1);
	}

	public class Slider : Behaviour {
		public float value;
	}
}
