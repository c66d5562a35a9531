// Stand-in for the game engine (UnityEngine), with only the members that src/ and the start call:
// the scene's objects, frames of 1/60 s, scene loading and saved preferences.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static string scene, nextScene;
		public static bool quit;
		public static Action<string> Layout;
		static List<IEnumerator> endOfFrame = new List<IEnumerator>();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void Load(string name) {
			objects = new List<GameObject>();
			scene = name;
			nextScene = null;
			foreach (MonoBehaviour s in started) {
				Call(s, "OnDestroy", null);
			}
			started.Clear();
			Layout(name);
		}

		public static List<T> Active<T>() => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();

		public static void Frame() {
			// Each frame lasts 1/60 s of game time scaled by timeScale, not real time as in Unity.
			// A timeScale of 0 therefore freezes time.
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour s in Active<MonoBehaviour>().Where(s => s.enabled && started.Add(s))) {
				Call(s, "Start", null);
			}
			foreach (MonoBehaviour s in Active<MonoBehaviour>().Where(s => s.enabled && started.Contains(s) && s.gameObject.activeInHierarchy)) {
				Call(s, "Update", null);
			}
			// Physics runs here after every Update, whereas Unity steps its physics before Update.
			Physics2D.Step(Time.deltaTime);
			List<IEnumerator> waiting = endOfFrame;
			endOfFrame = new List<IEnumerator>();
			waiting.ForEach(Run);
			if (nextScene != null) {
				Load(nextScene);
			}
		}

		// Runs a coroutine up to its next yield; it goes on at the end of the frame.
		public static void Run(IEnumerator routine) {
			if (routine.MoveNext()) {
				endOfFrame.Add(routine);
			}
		}

		public static void Call(object target, string method, object arg) {
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
		}
	}

	public class Object {
		public virtual string name { get; set; }
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null);
		/// <summary>
		/// The clone keeps the original's name and gets shallow copies of its own components only,
		/// not of child objects. Unity copies the whole hierarchy and adds "(Clone)" to the name.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object => (T)original.Copy();
		public static T FindObjectOfType<T>() where T : Object => Engine.Active<T>().FirstOrDefault();
		/// <summary>
		/// This does nothing in the stub, while Unity removes the object.
		/// </summary>
		public static void Destroy(Object obj) {
		}
		internal virtual Object Copy() => (Object)MemberwiseClone();
	}

	public class GameObject : Object {
		public bool activeSelf = true;
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only the flag changes here, and no OnEnable or OnDisable is called as in Unity.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		// Calls the method on each script of this object, as a button's On Click does.
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour s in components.OfType<MonoBehaviour>().ToList()) {
				// A script without the method is skipped silently, while Unity by default logs an
				// error when no script receives the message.
				Engine.Call(s, methodName, value);
			}
		}

		// A clone with copies of the components; its scripts get their own Start.
		internal override Object Copy() {
			GameObject g = new GameObject(name) { activeSelf = activeSelf, layer = layer };
			g.components = components.Select(c => (Component)c.Copy()).ToList();
			g.components.ForEach(c => c.gameObject = g);
			g.transform = g.GetComponent<Transform>();
			return g;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public override string name => gameObject.name;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
	}

	public class Transform : Component {
		public Transform parent;
		public Quaternion rotation;
		Vector3 local;

		public Vector3 position {
			get => parent == null ? local : parent.position + local;
			set => local = parent == null ? value : value - parent.position;
		}
	}

	public struct Quaternion {
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) => (this.x, this.y) = (x, y);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
		// Leaves out max.
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Application {
		public static bool isEditor = false;
		public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "data")).FullName;
		public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
		public static void Quit() => Engine.quit = true;
	}

	// Ints kept in persistentDataPath/prefs.txt, a "key=value" line each.
	public static class PlayerPrefs {
		static Dictionary<string, int> prefs;
		static string file => Path.Combine(Application.persistentDataPath, "prefs.txt");
		public static bool HasKey(string key) => Prefs().ContainsKey(key);
		public static int GetInt(string key) => Prefs().GetValueOrDefault(key);

		static Dictionary<string, int> Prefs() => prefs ??= File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();

		public static void SetInt(string key, int value) {
			Prefs()[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll() {
			prefs = null;
			File.Delete(file);
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// Loads at the end of the frame.
		public static void LoadScene(string name) => Engine.nextScene = name;
	}
}
