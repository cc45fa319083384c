// Stand-in for Unity's scene list and player loop (UnityEngine.SceneManagement). A scene is an index
// with a name and a builder that creates its objects. Each frame sends Awake, OnEnable, Start and
// Update by name to the enabled components of active objects, then runs the Invokes that are due; a
// load takes effect at the end of the frame, and the new scene is awoken and started at once.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int loadedLevel = -1;
		internal static string loadedLevelName;
		static int pending = -1;
		static double clock;

		// Adds a scene to the build settings, at the next index.
		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		public static void LoadScene(int sceneBuildIndex) { pending = sceneBuildIndex; }

		public static void RunFrame(float deltaTime)
		{
			Begin();
			Time.deltaTime = deltaTime * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour b in Live().Where(b => b.enabled && b.started)) Send(b, "Update");
			foreach (var i in invokes.Where(i => i.due <= clock + 1e-6).ToArray())
			{
				invokes.Remove(i);
				if (!i.target.destroyed) Send(i.target, i.method);
			}
			if (pending >= 0) Load();
		}

		// Awakes and starts the components that have not been, as a loaded scene's are before its
		// first frame.
		static void Begin()
		{
			foreach (MonoBehaviour b in Live().Where(b => !b.awoken))
			{
				b.awoken = true;
				Send(b, "Awake");
				if (b.enabled) Send(b, "OnEnable");
			}
			foreach (MonoBehaviour b in Live().Where(b => b.enabled && !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
		}

		static void Load()
		{
			foreach (GameObject o in objects)
			{
				if (o.activeSelf)
					foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().Where(b => b.awoken && b.enabled)) Send(b, "OnDisable");
				o.destroyed = true;
				o.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			invokes.Clear();
			loadedLevel = pending;
			loadedLevelName = scenes[pending].Key;
			pending = -1;
			scenes[loadedLevel].Value();
			Begin();
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return objects.ToArray().Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());
		}

		internal static void Invoke(MonoBehaviour target, string method, float time) { invokes.Add((target, method, clock + time)); }

		// Calls a message method by name, public or private, as Unity does; an exception is printed and
		// the frame goes on.
		internal static void Send(MonoBehaviour target, string method)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m == null) continue;
				try { m.Invoke(target, null); }
				catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
				return;
			}
		}
	}
}
