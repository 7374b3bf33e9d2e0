// Stand-in for the engine's player loop: the host loads scenes and steps frames; each step sends
// the scripts' messages in the engine's order, runs coroutines and the trigger pass.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public IEnumerator body;
			public float resumeAt;
			public int yieldFrame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static int frame;
		static string pendingLevel;

		/// <summary>Host hook: creates the objects of the named scene, as its scene file would hold them.</summary>
		public static Action<string> sceneBuilder;

		/// <summary>All objects of the scene go, then the named scene is built.</summary>
		public static void Load(string levelName)
		{
			objects.Clear();
			Physics2D.contacts.Clear();
			pendingLevel = null;
			Application.loadedLevelName = levelName;
			sceneBuilder?.Invoke(levelName);
		}

		internal static void RequestLoad(string levelName) => pendingLevel = levelName;

		/// <summary>One frame: Awake, Start, FixedUpdate, Update, coroutines, triggers, then a pending load.</summary>
		public static void Step(float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;

			foreach (MonoBehaviour b in Live())
				if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
			foreach (MonoBehaviour b in Live())
				if (!b.started) { b.started = true; Send(b, "Start"); }
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour b in Live())
					if (b.started && b.gameObject.activeInHierarchy)
						Send(b, message);
			foreach (MonoBehaviour b in Live())
				foreach (Routine r in b.routines.ToArray())
					if (frame > r.yieldFrame && Time.time + 1e-4f >= r.resumeAt && b.gameObject.activeInHierarchy)
						Advance(b, r);
			Physics2D.TriggerPass();

			if (pendingLevel != null)
				Load(pendingLevel);
		}

		static List<MonoBehaviour> Live() => Object.ActiveComponents().OfType<MonoBehaviour>().ToList();

		internal static MethodInfo Message(Type type, string name, int parameters)
		{
			if (!messages.TryGetValue((type, name), out MethodInfo m))
			{
				m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null && m.GetParameters().Length != parameters)
					m = null;
				messages[(type, name)] = m;
			}
			return m;
		}

		internal static void Send(MonoBehaviour b, string name, params object[] args)
		{
			try
			{
				Message(b.GetType(), name, args.Length)?.Invoke(b, args.Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		internal static void Advance(MonoBehaviour b, Routine r)
		{
			if (!r.body.MoveNext())
			{
				b.routines.Remove(r);
				return;
			}
			r.yieldFrame = frame;
			r.resumeAt = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0f);
		}

		/// <summary>A behaviour's coroutines stop for good once its object is inactive in hierarchy.</summary>
		internal static void StopInactive(Transform t)
		{
			if (t.gameObject.activeInHierarchy)
				return;
			foreach (Component c in t.gameObject.components)
				if (c is MonoBehaviour b)
					b.routines.Clear();
			for (int i = 0; i < t.childCount; i++)
				StopInactive(t.GetChild(i));
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the current frame.</summary>
		public static void LoadLevel(string name) => Engine.RequestLoad(name);
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape = 27 }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>The touch device and keyboard: the host sets what is down this frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

		public static int touchCount => touches.Length;
		public static bool GetKey(KeyCode key) => keysHeld.Contains(key);
	}

	/// <summary>The window: the host sets its size in pixels.</summary>
	public static class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
	}
}
