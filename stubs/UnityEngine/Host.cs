// Stand-in for the Unity 4 engine (UnityEngine): the player loop, scene loading, input, physics
// queries and saved settings. The host program gives the build list and feeds input a frame at a
// time.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		// Scene names in build order, each with the code that creates its objects.
		public static readonly List<(string name, Action create)> scenes = new List<(string name, Action create)>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mouse;
		public static bool mouseDown, mouseUp, quit;
		public static string key;
		public static Touch[] touches = new Touch[0];
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static int level = -1, next = -1;
		static bool loading;

		// Starts afresh: every object destroyed, PlayerPrefs emptied, Time.timeScale 1.
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray())
				Kill(g);
			prefs.Clear();
			axes.Clear();
			doomed.Clear();
			Time.timeScale = 1f;
			quit = false;
			level = next = -1;
		}

		// Destroys every object not kept by DontDestroyOnLoad, then creates the scene.
		public static void Open(int index)
		{
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.kept)
					Kill(g);
			level = index;
			Console.WriteLine("scene " + scenes[index].name);
			loading = true;
			scenes[index].create();
			loading = false;
			Awaken();
		}

		// One frame: Start where it is due, Update, then destruction and scene loads.
		public static void Frame()
		{
			Step(false);
			Step(true);
			foreach (GameObject g in doomed)
				Kill(g);
			doomed.Clear();
			if (next >= 0)
			{
				int index = next;
				next = -1;
				Open(index);
			}
			mouseDown = mouseUp = false;
			key = null;
			touches = new Touch[0];
		}

		// A collision, sent to the behaviours of both objects, each told of the other.
		public static void Collide(GameObject a, GameObject b)
		{
			Send(a, "OnCollisionEnter", new Collision { gameObject = b });
			Send(b, "OnCollisionEnter", new Collision { gameObject = a });
		}

		public static void Trigger(GameObject a, GameObject b, bool enter)
		{
			string method = enter ? "OnTriggerEnter" : "OnTriggerExit";
			Send(a, method, b.GetComponent<Collider>());
			Send(b, method, a.GetComponent<Collider>());
		}

		internal static void Awaken()
		{
			if (loading)
				return;
			foreach (MonoBehaviour b in Live())
				if (!b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
		}

		// Calls a method of that name, private or not; an exception is logged, as the engine does.
		internal static bool Call(Component c, string method, params object[] args)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
			return true;
		}

		static void Send(GameObject g, string method, object arg)
		{
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour)
					Call(c, method, arg);
		}

		static void Step(bool update)
		{
			foreach (MonoBehaviour b in Live())
				if (b.enabled && b.gameObject.activeInHierarchy)
				{
					if (!b.started)
					{
						b.started = true;
						Call(b, "Start");
					}
					if (update)
						Call(b, "Update");
				}
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject g in objects)
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is MonoBehaviour)
							live.Add((MonoBehaviour)c);
			return live;
		}

		static void Kill(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components)
				c.destroyed = true;
			objects.Remove(g);
			for (int i = 0; i < g.transform.childCount; i++)
				Kill(g.transform.GetChild(i).gameObject);
		}
	}

	public static class Application
	{
		public static int loadedLevel
		{
			get { return Host.level; }
		}

		public static string loadedLevelName
		{
			get { return Host.scenes[Host.level].name; }
		}

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			Load(Host.scenes.FindIndex(s => s.name == name), name);
		}

		public static void LoadLevel(int index)
		{
			Load(index, "#" + index);
		}

		static void Load(int index, string name)
		{
			if (index < 0 || index >= Host.scenes.Count)
				Debug.LogError("Level '" + name + "' couldn't be loaded because it is not in the build list");
			else
				Host.next = index;
		}

		public static void Quit()
		{
			Host.quit = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;

		// A fixed frame step of 1/30 s.
		public static float deltaTime
		{
			get { return timeScale / 30f; }
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition
		{
			get { return Host.mouse; }
		}

		public static int touchCount
		{
			get { return Host.touches.Length; }
		}

		public static Touch[] touches
		{
			get { return Host.touches; }
		}

		public static Touch GetTouch(int index)
		{
			return Host.touches[index];
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Host.mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && Host.mouseUp;
		}

		public static bool GetKeyDown(string name)
		{
			return Host.key == name;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return GetKeyDown(key.ToString().ToLowerInvariant());
		}

		public static float GetAxis(string axisName)
		{
			float value;
			Host.axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public static class PlayerPrefs
	{
		public static int GetInt(string key)
		{
			int value;
			Host.prefs.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Host.prefs[key] = value;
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
			Console.WriteLine("error: " + message);
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject g = GameObject.FindWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		// Screen point (x, y) is the world point (x, y), seen along +z from the camera.
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = new Vector3(position.x, position.y, transform.position.z) };
		}
	}

	public static class Physics
	{
		// Hits the nearest enabled box collider of an active object ahead of the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject g in Host.objects)
			{
				BoxCollider box = g.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !g.activeInHierarchy)
					continue;
				Vector3 p = g.transform.position, o = ray.origin, half = new Vector3(box.size.x / 2, box.size.y / 2, box.size.z / 2);
				float distance = p.z - half.z - o.z;
				if (Math.Abs(p.x - o.x) <= half.x && Math.Abs(p.y - o.y) <= half.y && p.z + half.z >= o.z && distance < nearest)
				{
					nearest = distance;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
