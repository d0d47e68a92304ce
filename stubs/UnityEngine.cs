// Unity engine stand-in, not Unity: only the types and members the game's scripts call, keeping the
// engine rules they rely on, and Engine, through which a host builds, starts and plays a scene.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		static readonly List<(MonoBehaviour target, string method, float due, float repeat)> invokes = new();
		static bool started;

		// A new scene: no objects, no pending calls or tweens, game time at zero.
		public static void Reset()
		{
			Objects.Clear();
			invokes.Clear();
			iTween.Tweens.Clear();
			started = false;
			Time.frameCount = 0;
			TouchScreenKeyboard.last = null;
			Application.LevelRequested = null;
			Application.QuitRequested = false;
		}

		// The scene starts: Awake on every active behaviour; Start comes with the first frame.
		public static void Start()
		{
			started = true;
			Wake();
		}

		internal static void Wake()
		{
			if (!started) return;
			foreach (GameObject o in Objects.ToList())
				if (o.activeInHierarchy)
					foreach (MonoBehaviour b in o.GetComponents<MonoBehaviour>())
						if (!b.awoken)
						{
							b.awoken = true;
							b.Call("Awake");
						}
		}

		static List<MonoBehaviour> Live() => Objects.Where(o => o.activeInHierarchy)
			.SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.awoken && b.enabled).ToList();

		public static void Frame()
		{
			Time.frameCount++;
			foreach (MonoBehaviour b in Live())
				if (!b.started)
				{
					b.started = true;
					b.Call("Start");
				}
			foreach (MonoBehaviour b in Live()) b.Call("Update");
			foreach (MonoBehaviour b in Live()) b.Call("OnGUI");
			foreach (var call in invokes.Where(i => i.due <= Time.time).ToList())
			{
				invokes.Remove(call);
				if (call.repeat > 0) invokes.Add((call.target, call.method, call.due + call.repeat, call.repeat));
				call.target.Call(call.method);
			}
			iTween.Tick();
			Input.pressed = KeyCode.None;
		}

		public static void Run(float seconds)
		{
			for (int n = (int)Math.Round(seconds / Time.deltaTime); n > 0; n--) Frame();
		}

		public static void Press(KeyCode key)
		{
			Input.pressed = key;
			Frame();
		}

		// The player types on, or confirms, the on-screen keyboard opened last, while it is shown.
		public static void Type(string text)
		{
			if (TouchScreenKeyboard.last?.active == true) TouchScreenKeyboard.last.text += text;
		}

		public static void Confirm()
		{
			if (TouchScreenKeyboard.last?.active != true) return;
			TouchScreenKeyboard.last.done = true;
			TouchScreenKeyboard.last.active = false;
		}

		internal static void Schedule(MonoBehaviour target, string method, float delay, float repeat) =>
			invokes.Add((target, method, Time.time + delay, repeat));
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Unity also calls OnEnable and OnDisable when an object is switched on or off; this stub
		/// calls neither. Activating anything wakes every not-yet-awoken script in the whole scene.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			if (value) Engine.Wake();
		}

		/// <summary>
		/// In Unity, adding a script to an active object in a running scene calls its Awake at
		/// once. Here nothing is woken until Engine.Start or a later SetActive(true).
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

		/// <summary>
		/// Unity's SendMessage by default logs an error when no script has the method. Here a
		/// missing method is skipped silently.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) b.Call(methodName, value);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	// Positions ignore the parents' rotation and scale.
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition, localEulerAngles, localScale = Vector3.one;

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal void Call(string method, params object[] args) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);

		public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time, 0);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Schedule(this, methodName, time, repeatRate);
		public static void print(object message) => Console.WriteLine(message);
	}

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }
	public class MeshRenderer : Behaviour { }

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Sprite
	{
		public string name;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && v == this;
		public override int GetHashCode() => (x, y, z).GetHashCode();
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle { }

	public static class Mathf
	{
		public static int Min(int a, int b) => Math.Min(a, b);
		public static float Sin(float f) => (float)Math.Sin(f);
	}

	public static class Time
	{
		public static int frameCount { get; internal set; }
		/// <summary>
		/// The frame time is fixed, where Unity measures each frame. Time.time is therefore
		/// frameCount × 0.02, so 150 frames make 3 seconds.
		/// </summary>
		public static float deltaTime => 0.02f;
		public static float time => frameCount * deltaTime;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static KeyCode pressed;
		public static bool GetKeyDown(KeyCode key) => pressed == key;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Screen
	{
		public static int sleepTimeout = -2;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	// Records what the game asks for, for the host to show.
	public static class Application
	{
		public static string LevelRequested;
		public static bool QuitRequested;
		public static void LoadLevel(string name) => LevelRequested = name;
		public static void Quit() => QuitRequested = true;
	}

	public enum TouchScreenKeyboardType { Default }

	public class TouchScreenKeyboard
	{
		internal static TouchScreenKeyboard last;
		public string text;
		public bool active, done;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType) =>
			last = new TouchScreenKeyboard { text = text, active = true };
	}

	// In memory; a host may keep them in a file, a line each: "int key=value" or "string key=value".
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => prefs.GetValueOrDefault(key) is int i ? i : defaultValue;
		public static string GetString(string key, string defaultValue = "") => prefs.GetValueOrDefault(key) is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void DeleteAll() => prefs.Clear();

		public static void Load(string path)
		{
			DeleteAll();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] kind = line.Split(' ', 2), pair = kind[1].Split('=', 2);
				if (kind[0] == "int") SetInt(pair[0], int.Parse(pair[1]));
				else SetString(pair[0], pair[1]);
			}
		}

		public static void Save(string path) =>
			File.WriteAllLines(path, prefs.Select(p => (p.Value is int ? "int " : "string ") + p.Key + "=" + p.Value));
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public Sprite sprite;
		public float alpha = 1;
	}

	public class Button : Component
	{
		public bool interactable = true;
	}
}
