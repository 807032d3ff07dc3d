// Stand-in for the game engine's player loop, scenes, time, application and log, which cannot be had here.
// Engine is what the host drives: it registers the scenes' builders, loads one and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();

		private static readonly List<Routine> routines = new List<Routine>();

		private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		internal static bool building;

		private static string levelToLoad;

		private static int frame;

		public static IReadOnlyList<GameObject> Roots
		{
			get { return roots; }
		}

		/// <summary>
		/// Set by Application.Quit: the host ends.
		/// </summary>
		public static bool quitting { get; internal set; }

		/// <summary>
		/// The last address that Application.OpenURL was given.
		/// </summary>
		public static string openedUrl { get; internal set; }

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// Back to the state of a new start, with no scene: for the tests.
		/// </summary>
		public static void Reset()
		{
			Unload();
			levelToLoad = null;
			quitting = false;
			openedUrl = null;
			Time.Reset();
			AudioListener.volume = 1f;
			Input.EndFrame();
			Application.loadedLevelName = string.Empty;
		}

		/// <summary>
		/// The old scene's objects go and their coroutines stop; the scene is built, then every script of every
		/// active object wakes and is enabled.
		/// </summary>
		public static void LoadScene(string name)
		{
			Unload();
			Application.loadedLevelName = name;
			if (!scenes.TryGetValue(name, out Action build))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it is not registered.");
				return;
			}
			building = true;
			try
			{
				build();
			}
			finally
			{
				building = false;
			}
			foreach (GameObject root in roots.ToArray())
			{
				if (root.activeSelf)
				{
					Enable(root);
				}
			}
		}

		private static void Unload()
		{
			foreach (GameObject root in roots)
			{
				Destroy(root);
			}
			roots.Clear();
			routines.Clear();
		}

		private static void Destroy(GameObject gameObject)
		{
			gameObject.destroyed = true;
			foreach (Component component in gameObject.components)
			{
				component.destroyed = true;
			}
			foreach (GameObject child in gameObject.transform.Children())
			{
				Destroy(child);
			}
		}

		/// <summary>
		/// One frame: Start where it is due, Update, the coroutines, LateUpdate; then time moves on, the input
		/// of the frame ends and a level that was asked for is loaded.
		/// </summary>
		public static void Step()
		{
			frame++;
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.started && IsRunning(script))
				{
					script.started = true;
					Call(script, "Start", null);
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (IsRunning(script))
				{
					Call(script, "Update", null);
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (!routine.done && frame >= routine.resumeFrame && Time.now >= routine.resumeAt - 0.000001)
				{
					Advance(routine);
				}
			}
			routines.RemoveAll(r => r.done);
			foreach (MonoBehaviour script in scripts)
			{
				if (IsRunning(script))
				{
					Call(script, "LateUpdate", null);
				}
			}
			Time.Advance();
			Input.EndFrame();
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				LoadScene(name);
			}
		}

		/// <summary>
		/// The app goes to the background or comes back.
		/// </summary>
		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour script in Scripts())
			{
				Call(script, "OnApplicationPause", paused);
			}
		}

		internal static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		/// <summary>
		/// The scripts of the active objects, in the order of the tree.
		/// </summary>
		private static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject root in roots.ToArray())
			{
				Running(root, scripts);
			}
			return scripts;
		}

		private static void Running(GameObject gameObject, List<MonoBehaviour> scripts)
		{
			if (!gameObject.activeSelf)
			{
				return;
			}
			foreach (Component component in gameObject.components)
			{
				if (component is MonoBehaviour script)
				{
					scripts.Add(script);
				}
			}
			foreach (GameObject child in gameObject.transform.Children())
			{
				Running(child, scripts);
			}
		}

		private static bool IsRunning(MonoBehaviour script)
		{
			return script.live && script.enabled && !script.destroyed && script.gameObject.activeInHierarchy;
		}

		internal static void Enable(GameObject gameObject)
		{
			foreach (Component component in gameObject.components.ToArray())
			{
				if (component is MonoBehaviour script && gameObject.activeInHierarchy)
				{
					if (!script.awoken)
					{
						script.awoken = true;
						Call(script, "Awake", null);
					}
					if (script.enabled && !script.live && gameObject.activeInHierarchy)
					{
						script.live = true;
						Call(script, "OnEnable", null);
					}
				}
			}
			foreach (GameObject child in gameObject.transform.Children())
			{
				if (child.activeInHierarchy)
				{
					Enable(child);
				}
			}
		}

		internal static void Disable(GameObject gameObject)
		{
			foreach (Component component in gameObject.components.ToArray())
			{
				if (component is MonoBehaviour script && script.live)
				{
					script.live = false;
					StopCoroutines(script, null);
					Call(script, "OnDisable", null);
				}
			}
			foreach (GameObject child in gameObject.transform.Children())
			{
				if (child.activeSelf)
				{
					Disable(child);
				}
			}
		}

		internal static MethodInfo Method(Type type, string name, int parameters)
		{
			if (!methods.TryGetValue((type, name, parameters), out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
				}
				methods[(type, name, parameters)] = method;
			}
			return method;
		}

		/// <summary>
		/// Calls a script's method by name, private ones too, with the value where it takes one; an exception is
		/// logged as the engine does and the frame goes on. Returns false when the script has no such method.
		/// </summary>
		internal static bool Call(MonoBehaviour script, string name, object value)
		{
			MethodInfo method = value == null ? null : Method(script.GetType(), name, 1);
			method ??= Method(script.GetType(), name, 0);
			if (method == null)
			{
				return false;
			}
			try
			{
				object result = method.Invoke(script, method.GetParameters().Length == 1 ? new object[] { value } : null);
				if (result is IEnumerator routine)
				{
					StartCoroutine(script, routine, null);
				}
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
			}
			return true;
		}

		private static void LogException(Exception e)
		{
			string where = (e.StackTrace ?? string.Empty).Split('\n')[0].Trim();
			Debug.LogError(e.GetType().Name + ": " + e.Message + " " + where);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			Routine started = new Routine { owner = owner, routine = routine, name = name };
			Advance(started);
			if (!started.done)
			{
				routines.Add(started);
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			foreach (Routine routine in routines)
			{
				if (routine.owner == owner && (name == null || routine.name == name))
				{
					routine.done = true;
				}
			}
		}

		/// <summary>
		/// Runs a coroutine to its next yield: WaitForSeconds resumes it after that much game time, anything
		/// else on the next frame.
		/// </summary>
		private static void Advance(Routine routine)
		{
			try
			{
				if (!routine.routine.MoveNext())
				{
					routine.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				routine.done = true;
				LogException(e);
				return;
			}
			routine.resumeFrame = frame + 1;
			routine.resumeAt = routine.routine.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
		}

		private sealed class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator routine;

			public string name;

			public int resumeFrame;

			public double resumeAt;

			public bool done;
		}
	}

	public static class Time
	{
		private const float frameLength = 1f / 30f;

		internal static double now;

		public static float timeScale { get; set; } = 1f;

		public static float deltaTime
		{
			get { return frameLength * timeScale; }
		}

		internal static void Advance()
		{
			now += deltaTime;
		}

		internal static void Reset()
		{
			now = 0;
			timeScale = 1f;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForFixedUpdate
	{
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		IPhonePlayer
	}

	public static class Application
	{
		private static string dataPath = string.Empty;

		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.LinuxPlayer; }
		}

		public static string loadedLevelName { get; internal set; } = string.Empty;

		/// <summary>
		/// Set by the host; the saved settings and photos live there.
		/// </summary>
		public static string persistentDataPath
		{
			get { return dataPath; }
			set
			{
				dataPath = value;
				PlayerPrefs.Reload();
			}
		}

		/// <summary>
		/// Loads the level at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(name);
		}

		/// <summary>
		/// The renderer's stand-in: a blank PNG of the screen's size times superSize.
		/// </summary>
		public static void CaptureScreenshot(string filename, int superSize)
		{
			Texture2D shot = new Texture2D(Screen.width * superSize, Screen.height * superSize);
			File.WriteAllBytes(persistentDataPath + filename, shot.EncodeToPNG());
		}

		public static void OpenURL(string url)
		{
			Engine.openedUrl = url;
			Debug.Log("OpenURL " + url);
		}

		public static void Quit()
		{
			Engine.quitting = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("ERROR " + message);
		}
	}
}
