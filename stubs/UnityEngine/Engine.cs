// Stand-in for the Unity engine: the player loop that the host program drives frame by frame, scene
// loading and the scripts' messages. No collision detection and no rendering.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Seconds of one frame before Time.timeScale.</summary>
		public const float FrameTime = 0.02f;

		/// <summary>The host's scene builder: makes the named scene's objects.</summary>
		public static Action<string> BuildScene;

		/// <summary>Every live GameObject, active or not.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject>();

		static readonly List<(MonoBehaviour script, string method, float due)> invokes =
			new List<(MonoBehaviour, string, float)>();
		static readonly Dictionary<Object, float> destroys = new Dictionary<Object, float>();
		internal static string pendingScene;

		/// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
		public static void Load(string sceneName)
		{
			pendingScene = null;
			foreach (GameObject go in Objects.Where(go => !go.kept).ToList())
				Object.Destroy(go);
			SceneManager.activeScene = new Scene(sceneName);
			BuildScene(sceneName);
		}

		/// <summary>One frame; mouseDown presses the left mouse button for this frame.</summary>
		public static void Frame(bool mouseDown = false)
		{
			Input.mouseDown = mouseDown;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.awoken))
			{
				script.awoken = true;
				Call(script, "Awake");
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.enabled && !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (MonoBehaviour script in Scripts().Where(s => s.started))
				if (script.enabled && script.gameObject.activeSelf)
					Call(script, "Update");
			Input.mouseDown = false;

			float deltaTime = FrameTime * Time.timeScale;
			foreach (GameObject go in Objects.Where(go => go.activeSelf))
				foreach (Rigidbody2D body in go.components.OfType<Rigidbody2D>())
					body.Step(deltaTime);
			Time.time += deltaTime;

			foreach (var invoke in invokes.Where(i => i.due <= Time.time).ToList())
			{
				invokes.Remove(invoke);
				Call(invoke.script, invoke.method);
			}
			foreach (var destroy in destroys.Where(d => d.Value <= Time.time).ToList())
			{
				destroys.Remove(destroy.Key);
				Object.Destroy(destroy.Key);
			}
			if (pendingScene != null)
				Load(pendingScene);
		}

		internal static void InvokeLater(MonoBehaviour script, string method, float delay)
		{
			invokes.Add((script, method, Time.time + delay));
		}

		internal static void DestroyLater(Object obj, float delay)
		{
			destroys.TryAdd(obj, Time.time + delay);
		}

		/// <summary>Calls a live script's method by name, private ones included; false when it has none.
		/// An exception the script throws is written out, as the engine does.</summary>
		internal static bool Call(MonoBehaviour script, string method, params object[] args)
		{
			if (script.destroyed)
				return false;
			for (Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public |
						BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
				if (found == null)
					continue;
				try
				{
					found.Invoke(script, args);
				}
				catch (TargetInvocationException e)
				{
					Console.WriteLine(e.InnerException.GetType().Name + " in " + type.Name + "." + method + ": " +
						e.InnerException.Message);
				}
				return true;
			}
			return false;
		}

		static List<MonoBehaviour> Scripts()
		{
			return Objects.Where(go => go.activeSelf).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}
	}
}
