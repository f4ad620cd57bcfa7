// Stand-in for the Unity engine (namespace UnityEngine), which cannot be had here. It holds only the
// members that the scripts in src/ call, written from how they use them, and Engine, which plays the
// frames as the engine would. Scenes are not loaded: whoever plays the frames creates the objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		/// <summary>
		/// Removes a GameObject from the live list at once, where Unity destroys it at the end of
		/// the frame. A Component passed here stays in place, where Unity would remove it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject.live.Remove(obj as GameObject);
		}

		// Calls the named method, private ones too, as the engine and SendMessage do.
		internal static void Call(object target, string methodName, object value)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public sealed class GameObject : Object {

		internal static List<GameObject> live = new List<GameObject>();
		internal List<Component> components = new List<Component>();

		public string name;
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			live.Add(this);
			transform = AddComponent<Transform>();
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// Awake runs here even when the object is inactive; Unity holds Awake until the object
			// is first activated.
			Call(component, "Awake", null);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// A message that no component answers is skipped silently; Unity logs an error by default.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToList())
			{
				Call(component, methodName, value);
			}
		}

		public static GameObject Find(string name)
		{
			// Only the object's own flag counts, so a child of an inactive parent is still found;
			// Unity skips it.
			return live.FirstOrDefault(gameObject => gameObject.activeSelf && gameObject.name == name);
		}
	}

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {

		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}
	}

	/// <summary>
	/// Not a Unity class: it does the engine's part. Frame plays one frame, Reset starts over as a
	/// new run of the game would.
	/// </summary>
	public static class Engine {

		static List<(MonoBehaviour owner, IEnumerator routine, float resumeAt)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

		// Runs the coroutine to its next yield; a WaitForSeconds holds it for that much game time.
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				// Any yield but WaitForSeconds, null included, is due at once, so the coroutine
				// can resume in the same frame; Unity waits for the next frame.
				waiting.Add((owner, routine, Time.time + (wait == null ? 0 : wait.seconds)));
			}
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;

			Play("Start");
			// FixedUpdate and the body step run once a frame with that frame's deltaTime; Unity
			// runs them on a fixed timestep, zero or more times a frame.
			Play("FixedUpdate");
			foreach (Rigidbody body in Active<Rigidbody>())
			{
				body.Step();
			}
			Play("Update");

			foreach (var coroutine in waiting.ToList())
			{
				if (coroutine.resumeAt <= Time.time)
				{
					waiting.Remove(coroutine);
					// Only a destroyed owner drops its coroutine; Unity also stops coroutines when
					// the owner's object is deactivated.
					if (GameObject.live.Contains(coroutine.owner.gameObject))
					{
						Resume(coroutine.owner, coroutine.routine);
					}
				}
			}
			Input.keysLastFrame = new HashSet<KeyCode>(Input.keys);
		}

		// Start goes to enabled scripts of active objects not yet started, the other calls to those started.
		static void Play(string methodName)
		{
			bool start = methodName == "Start";
			foreach (MonoBehaviour script in Active<MonoBehaviour>())
			{
				if (script.enabled && script.started != start && script.gameObject.activeSelf && GameObject.live.Contains(script.gameObject))
				{
					script.started = true;
					Object.Call(script, methodName, null);
				}
			}
		}

		static List<T> Active<T>()
		{
			return GameObject.live.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.components.OfType<T>()).ToList();
		}

		public static void Reset()
		{
			GameObject.live.Clear();
			waiting.Clear();
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.acceleration = Vector3.zero;
			Input.touches = new Touch[0];
			Input.keys.Clear();
			Input.keysLastFrame.Clear();
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = null;
			Application.quitRequested = false;
			Screen.width = 1280;
			Screen.height = 720;
			Screen.sleepTimeout = 0;
		}
	}

	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Parent is only recorded: the child does not move with it, unlike in Unity.
		/// </summary>
		public Transform parent;

		// Every object is placed as if at the root: local and world rotation are one.
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 localEulerAngles { set { rotation = Quaternion.Euler(value); } }

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Rotate(Vector3 eulerAngles)
		{
			rotation = rotation * Quaternion.Euler(eulerAngles);
		}
	}

	public struct Vector2 {

		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { return magnitude == 0 ? zero : this * (1 / magnitude); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		internal static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public override string ToString()
		{
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion {

		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360;
			Vector3 a = axis.normalized * (float)Math.Sin(half);
			return new Quaternion(a.x, a.y, a.z, (float)Math.Cos(half));
		}

		// Turns about z, then x, then y.
		internal static Quaternion Euler(Vector3 angles)
		{
			return AngleAxis(angles.y, Vector3.up) * AngleAxis(angles.x, Vector3.right) * AngleAxis(angles.z, Vector3.forward);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Rect {

		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Mathf {

		public static float Clamp(float value, float min, float max)
		{
			return Math.Max(min, Math.Min(max, value));
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape }

	public struct Touch {

		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The phone's sensors and keys, set by whoever plays the frames.</summary>
	public static class Input {

		public static Vector3 acceleration;
		public static Touch[] touches = new Touch[0];
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> keysLastFrame = new HashSet<KeyCode>();

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		// True only on the frame the key goes down, not while it stays held.
		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key) && keysLastFrame.Contains(key) == false;
		}
	}

	public static class Time {

		public static float time, deltaTime, timeScale = 1;
	}

	/// <summary>Scenes are not loaded here: LoadLevel keeps the name asked for, Quit that it was asked.</summary>
	public static class Application {

		public static string loadedLevelName;
		public static bool quitRequested;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	public static class PlayerPrefs {

		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Screen {

		public static int width = 1280, height = 720, sleepTimeout;
	}

	public static class SleepTimeout {

		public const int NeverSleep = -1;
	}

	public class WaitForSeconds {

		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class HideInInspector : Attribute { }

	public class Camera : Behaviour { }

	public class Collider : Component { }

	public class WheelCollider : Collider {

		public float steerAngle;
	}

	public class GUIText : Behaviour {

		public string text;
	}

	public class GUITexture : Behaviour {

		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition)
		{
			// Only pixelInset is tested; Unity also offsets the rectangle by the transform's
			// position.
			return pixelInset.Contains(screenPosition);
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {

		float currentVolume = 1;

		public float pitch = 1;
		// Plays from the start, as a source set to play on awake does.
		public bool isPlaying { get; private set; } = true;
		public float volume { get { return currentVolume; } set { currentVolume = Mathf.Clamp(value, 0, 1); } }

		public void Stop()
		{
			isPlaying = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			// The object made here is never destroyed; Unity removes its one-shot object when the
			// clip ends.
			GameObject oneShot = new GameObject("One shot audio");
			oneShot.transform.position = position;
			oneShot.AddComponent<AudioSource>();
		}
	}

	/// <summary>A body of mass 1: forces change its velocity, drag slows it, velocity moves it.</summary>
	public class Rigidbody : Component {

		public bool freezeRotation, isKinematic;
		public Vector3 velocity, angularVelocity;
		public float drag;

		public void AddRelativeForce(Vector3 force)
		{
			velocity += transform.rotation * force * Time.deltaTime;
		}

		internal void Step()
		{
			// No gravity acts and nothing collides, unlike a default Unity body, which falls.
			if (isKinematic == false)
			{
				velocity = velocity * Mathf.Clamp(1 - drag * Time.deltaTime, 0, 1);
				transform.position += velocity * Time.deltaTime;
			}
		}
	}
}
