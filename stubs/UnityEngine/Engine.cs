// Stand-in of the Unity 4 engine (not Unity itself): the frame loop, time, a phone's input, the
// screen, scene loading, PlayerPrefs and the log; Engine holds the host's controls, which the
// example and the tests use to do Unity's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's controls: scenes, frames, touches, axes, collisions and the log.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour target, MethodInfo method, float due)> invokes = new List<(MonoBehaviour, MethodInfo, float)>();
		internal static bool loading;
		internal static string pendingLevel;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		/// <summary>Every Debug.Log and print line.</summary>
		public static event Action<string> Logged;
		internal static void Log(string line) => Logged?.Invoke(line);

		public static IEnumerable<GameObject> Objects => objects.ToArray();
		public static IEnumerable<KeyValuePair<string, object>> Prefs => PlayerPrefs.values.OrderBy(p => p.Key);

		/// <summary>What OnGUI drew in the last frame, one line a call.</summary>
		public static IReadOnlyList<string> Drawn => GUI.drawn.ToArray();

		public static void RegisterScene(string name, Action build) => scenes[name] = build;

		/// <summary>Changes the scene now: destroys every object and builds the named scene.</summary>
		public static void Load(string name)
		{
			foreach (var o in objects.ToArray())
				Object.Destroy(o);
			invokes.Clear();
			pendingLevel = null;
			Application.loadedLevelName = name;
			loading = true;
			try
			{
				if (scenes.TryGetValue(name, out var build))
					build();
				else if (name != "")
					Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			}
			finally
			{
				loading = false;
			}
			Each(Behaviours(), "Awake", m => !m.awoken && (m.awoken = true));
		}

		static MonoBehaviour[] Behaviours() =>
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(m => m.enabled).ToArray();

		static void Each(MonoBehaviour[] list, string message, Func<MonoBehaviour, bool> when = null)
		{
			foreach (var m in list)
				if (m && m.enabled && m.gameObject.activeInHierarchy && (when == null || when(m)))
				{
					if (message == "OnGUI")
						GUI.matrix = Matrix4x4.identity;
					m.Call(message);
				}
		}

		/// <summary>One frame of 1/60 s of game time.</summary>
		public static void Frame()
		{
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			var list = Behaviours();
			Each(list, "Awake", m => !m.awoken && (m.awoken = true));
			Each(list, "Start", m => !m.started && (m.started = true));
			if (Time.timeScale != 0)
				Each(list, "FixedUpdate");
			Each(list, "Update");
			foreach (var due in invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).ToArray())
			{
				invokes.Remove(due);
				if (due.target)
					due.method.Invoke(due.target, null);
			}
			GUI.drawn.Clear();
			Each(list, "OnGUI");
			Input.EndFrame();
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		public static void Run(float seconds)
		{
			for (int i = 0, n = (int)Math.Round(seconds * 60); i < n; i++)
				Frame();
		}

		/// <summary>A touch that the next frame sees begin; returns its fingerId.</summary>
		public static int BeginTouch(float x, float y)
		{
			var t = new Touch { fingerId = Input.nextFinger++, position = new Vector2(x, y), phase = TouchPhase.Began };
			Input.fingers.Add(t);
			return t.fingerId;
		}

		public static void MoveTouch(int fingerId, float x, float y) => Input.Change(fingerId, t =>
		{
			t.position = new Vector2(x, y);
			if (t.phase != TouchPhase.Began)
				t.phase = TouchPhase.Moved;
			return t;
		});

		public static void EndTouch(int fingerId) => Input.Change(fingerId, t => { t.phase = TouchPhase.Ended; return t; });

		/// <summary>A touch begins in one frame and ends in the next.</summary>
		public static void Tap(float x, float y)
		{
			int id = BeginTouch(x, y);
			Frame();
			EndTouch(id);
			Frame();
		}

		public static void SetAxis(string name, float value) => Input.axes[name] = value;
		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		/// <summary>Both objects' behaviours receive OnCollisionEnter with the other object.</summary>
		public static void Collide(GameObject a, GameObject b)
		{
			foreach (var m in a.GetComponents<MonoBehaviour>())
				m.Call("OnCollisionEnter", new Collision { gameObject = b });
			foreach (var m in b.GetComponents<MonoBehaviour>())
				m.Call("OnCollisionEnter", new Collision { gameObject = a });
		}

		/// <summary>Forgets objects, time, input, prefs and the other engine state, keeping the scene builders.</summary>
		public static void Reset()
		{
			Load("");
			Time.time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.fingers.Clear();
			Input.axes.Clear();
			Input.lastMouse = Vector3.zero;
			PlayerPrefs.DeleteAll();
			SetScreen(1280, 800);
			AudioListener.volume = 1;
			GUI.drawn.Clear();
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>A phone's input: touches, with the first touch also standing for the mouse.</summary>
	public static class Input
	{
		internal static readonly List<Touch> fingers = new List<Touch>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static int nextFinger;
		internal static Vector3 lastMouse;

		internal static void Change(int fingerId, Func<Touch, Touch> change)
		{
			int i = fingers.FindIndex(t => t.fingerId == fingerId);
			if (i >= 0)
				fingers[i] = change(fingers[i]);
		}

		internal static void EndFrame()
		{
			if (fingers.Count > 0)
				lastMouse = fingers[0].position;
			fingers.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < fingers.Count; i++)
				fingers[i] = new Touch { fingerId = fingers[i].fingerId, position = fingers[i].position, phase = TouchPhase.Stationary };
		}

		public static Touch[] touches => fingers.ToArray();
		public static int touchCount => fingers.Count;
		public static Vector3 mousePosition => fingers.Count > 0 ? (Vector3)fingers[0].position : lastMouse;
		public static bool GetMouseButton(int button) => button == 0 && fingers.Count > 0 && fingers[0].phase != TouchPhase.Ended;
		public static bool GetMouseButtonDown(int button) => button == 0 && fingers.Count > 0 && fingers[0].phase == TouchPhase.Began;
		public static bool GetMouseButtonUp(int button) => button == 0 && fingers.Count > 0 && fingers[0].phase == TouchPhase.Ended;
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 800;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static bool isEditor => false;

		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;
	}

	/// <summary>Kept in memory; a key holds one int or string, and a getter of the other type gets the default.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void SetString(string key, string value) => values[key] = value;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() => values.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log(message?.ToString() ?? "Null");
	}
}
