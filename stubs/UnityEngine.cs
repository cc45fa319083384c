// Stand-in for the Unity engine (UnityEngine): the objects, components, values and services that the
// game's scripts call. Nothing is drawn or played; the scene list and frame loop are in SceneManager.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A missing or destroyed object tests false, as in `if (Ball)`.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static Object FindObjectOfType(Type type)
		{
			return SceneManager.objects.Where(o => o.activeSelf).SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public Transform transform { get { return GetComponent<Transform>(); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
				if (b.awoken && b.enabled) SceneManager.Send(b, value ? "OnEnable" : "OnDisable");
		}

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

		/// <summary>
		/// Unity's AddComponent runs Awake and OnEnable at once on an active object; here they wait
		/// for the next frame's Begin in SceneManager.
		/// </summary>
		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType);
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// Finds a component of the type or of a subclass.
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public static GameObject Find(string name) { return SceneManager.objects.FirstOrDefault(o => o.active && o.name == name); }
		public static GameObject FindWithTag(string tag) { return SceneManager.objects.FirstOrDefault(o => o.active && o.tag == tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 eulerAngles;
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				MonoBehaviour b = this as MonoBehaviour;
				if (b != null && b.awoken && gameObject.activeSelf) SceneManager.Send(b, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) { Console.WriteLine(message); }

		// Calls the method by name after the delay, in scaled time.
		public void Invoke(string methodName, float time) { SceneManager.Invoke(this, methodName, time); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0, 1); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class Texture : Object { }
	public class Sprite : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		/// <summary>
		/// Returns the shared material itself, whereas Unity's material gives this renderer its own
		/// copy.
		/// </summary>
		public Material material { get { return sharedMaterial; } }
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class Light : Behaviour
	{
		public Color color;
		public float intensity;
	}

	public class Camera : Behaviour { }

	public class Animation : Behaviour
	{
		/// <summary>
		/// Always reports true, whereas Unity returns false when there is no clip to play.
		/// </summary>
		public bool Play(string animation) { return true; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true for good here; in Unity it turns false when a clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static Color ambientLight;
	}

	public static class Application
	{
		public static event Action quitting;

		public static int loadedLevel { get { return SceneManager.loadedLevel; } }
		public static string loadedLevelName { get { return SceneManager.loadedLevelName; } }

		public static void LoadLevel(int index) { SceneManager.LoadScene(index); }
		/// <summary>
		/// Only prints the address, where Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("Opening " + url); }

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			quitting?.Invoke();
		}
	}

	// Kept in memory; Save writes them to a file in the working folder that the next start reads back.
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";
		static readonly Dictionary<string, int> values = File.Exists(path)
			? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void Save() { File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value)); }

		public static void DeleteAll()
		{
			values.Clear();
			Save();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1);
	}
}
