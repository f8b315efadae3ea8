// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the
// members that the scripts in src/ call, plus the Engine class that plays the engine's own part
// (starting a scene's scripts and stepping frames) for the example host and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		// A destroyed or never set object is == null and false in if (obj).
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public static implicit operator bool(Object o) => o != null;

		public override bool Equals(object other) => other is Object o ? this == o : other is null && this == null;

		public override int GetHashCode() => base.GetHashCode();

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (!(obj is null)) Engine.pendingDestroy.Add(obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { activeSelf = source.activeSelf };
			copy.transform.position = position;
			foreach (var component in source.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour script) script.awoken = script.started = false;
				copy.components.Add(clone);
			}
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.ActiveComponents<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; internal set; } = true;

		public Transform transform => (Transform)components[0];

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			// Unity's serializer leaves a script's public string fields "", never null.
			if (component is MonoBehaviour)
				foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(string) && f.GetValue(component) == null))
					field.SetValue(component, string.Empty);
			return component;
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine)
		{
			var running = new Engine.Routine { owner = this, steps = routine };
			if (running.Advance()) Engine.routines.Add(running);
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1);
	}

	public enum RigidbodyConstraints { None, FreezePosition }

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public override string ToString() => FormattableString.Invariant($"RGBA({r}, {g}, {b}, {a})");
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape, H }

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);

		public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);

		public static bool GetButtonDown(string button) => Engine.buttons.Contains(button);
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => saved.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => saved[key] = value;
		public static float GetFloat(string key) => saved.TryGetValue(key, out var v) && v is float f ? f : 0;
		public static void SetFloat(string key, float value) => saved[key] = value;
		public static string GetString(string key) => saved.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => saved[key] = value;
		public static bool HasKey(string key) => saved.ContainsKey(key);
		public static void DeleteAll() => saved.Clear();
	}

	public enum SystemLanguage { English, Spanish, Unknown }

	public static class Application
	{
		public static int loadedLevel => 0;

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "es": return SystemLanguage.Spanish;
					case "en": return SystemLanguage.English;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		public static void LoadLevel(string name) => Engine.levelsAsked.Add(name);
		public static void LoadLevel(int index) => Engine.levelsAsked.Add(index);
		public static void OpenURL(string url) => Engine.urlsOpened.Add(url);
		public static void Quit() => Engine.quitAsked = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log(message?.ToString());
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	/// <summary>
	/// The engine's own part, which no script calls: it starts a scene's scripts once their fields
	/// are set, steps frames, and records what the scripts asked of the application.
	/// </summary>
	public static class Engine
	{
		internal class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator steps;
			internal float wait;

			// Runs to the next yield; false once the coroutine has ended.
			internal bool Advance()
			{
				if (!steps.MoveNext()) return false;
				wait = steps.Current is WaitForSeconds w ? w.seconds : 0;
				return true;
			}
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly HashSet<string> buttons = new HashSet<string>();
		internal static readonly List<object> levelsAsked = new List<object>();
		internal static readonly List<string> urlsOpened = new List<string>();
		internal static bool quitAsked;

		public const float FrameTime = 0.02f;
		public static Action<string> Log = Console.WriteLine;

		public static IReadOnlyList<GameObject> Objects => objects;
		public static IReadOnlyDictionary<string, object> Prefs => new Dictionary<string, object>(PlayerPrefs.saved);
		/// <summary>Each LoadLevel call in order: a scene name or a level index.</summary>
		public static List<object> LevelsAsked => levelsAsked;
		public static List<string> UrlsOpened => urlsOpened;
		public static bool QuitAsked { get => quitAsked; set => quitAsked = value; }

		public static IEnumerable<Component> ComponentsOf(GameObject o) => o.components;

		internal static IEnumerable<T> ActiveComponents<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>();

		/// <summary>Awake, then Start, on the scripts of active objects that have not had them.</summary>
		public static void StartScripts()
		{
			var scripts = ActiveComponents<MonoBehaviour>().ToList();
			foreach (var s in scripts.Where(s => !s.awoken)) { s.awoken = true; Call(s, "Awake"); }
			foreach (var s in scripts.Where(s => !s.started)) { s.started = true; Call(s, "Start"); }
		}

		/// <summary>Starts a scene: its scripts' Awake and Start, then the end of that frame.</summary>
		public static void StartScene()
		{
			StartScripts();
			EndFrame();
		}

		/// <summary>One frame: Update on active scripts, coroutines, pending Destroy calls, then the
		/// frame's input is cleared.</summary>
		public static void Frame()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			StartScripts();
			foreach (var s in ActiveComponents<MonoBehaviour>().ToList())
				if (!s.destroyed && s.gameObject.activeSelf) Call(s, "Update");
			foreach (var r in routines.ToList())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeSelf) { routines.Remove(r); continue; }
				r.wait -= Time.deltaTime;
				if (r.wait <= 0 && !r.Advance()) routines.Remove(r);
			}
			EndFrame();
			keys.Clear();
			buttons.Clear();
		}

		/// <summary>Frames for the given seconds of unscaled time.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
		}

		public static void HoldKey(KeyCode key) => keys.Add(key);

		public static void HoldButton(string button) => buttons.Add(button);

		/// <summary>Leaves the scene: every object goes, preferences and time scale stay.</summary>
		public static void Unload()
		{
			foreach (var o in objects) Erase(o);
			objects.Clear();
			pendingDestroy.Clear();
			routines.Clear();
			keys.Clear();
			buttons.Clear();
			RenderSettings.skybox = null;
		}

		/// <summary>A fresh start, for a test: no scene, preferences, requests or ads.</summary>
		public static void Clear()
		{
			Unload();
			PlayerPrefs.DeleteAll();
			Time.timeScale = 1;
			levelsAsked.Clear();
			urlsOpened.Clear();
			quitAsked = false;
			Log = Console.WriteLine;
			admob.Admob.instance = null;
		}

		static void EndFrame()
		{
			foreach (var o in pendingDestroy.ToList())
			{
				if (o is Component c) c.gameObject.components.Remove(c);
				if (o is GameObject g) objects.Remove(g);
				Erase(o);
			}
			pendingDestroy.Clear();
		}

		static void Erase(Object o)
		{
			if (o.destroyed) return;
			o.destroyed = true;
			if (o is MonoBehaviour m && m.awoken) Call(m, "OnDestroy");
			if (o is GameObject g) foreach (var c in g.components) Erase(c);
		}

		// As in Unity, an exception in a script's message is logged and the engine goes on.
		static void Call(MonoBehaviour script, string method)
		{
			try
			{
				script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			catch (Exception e)
			{
				Log(e.GetType().Name + ": " + e.Message + " in " + script.GetType().Name + "." + method);
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Empty: the scripts import this namespace and use nothing in it.</summary>
	public static class SceneManager
	{
	}
}
