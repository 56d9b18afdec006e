// Stand-in for the Unity engine: only what the scripts and the other stubs call, plus the frame loop that the player drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }
namespace UnityEngine.EventSystems { }
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Advertisements { }

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y) : this(x, y, 0) { }
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public class Object
	{
		string ownName;
		internal bool destroyed;
		public virtual string name { get => ownName; set => ownName = value; }

		/// <summary>Takes effect at the end of the frame; a GameObject goes with its children.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.toDestroy.Add(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (var child in go.transform.children.ToList()) DestroyImmediate(child.gameObject);
				foreach (var c in go.components.ToList()) DestroyImmediate(c);
				go.transform.parent?.children.Remove(go.transform);
				Engine.objects.Remove(go);
			}
			else if (obj is Component c)
				c.gameObject.components.Remove(c);
			if (obj != null) obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			var go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (var go in Engine.objects)
				if (go.activeInHierarchy && go.GetComponent<T>() != null) return go.GetComponent<T>();
			return null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		/// <summary>Only objects active in the hierarchy, else null.</summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public void SetActive(bool value) => active = value;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.requiredType.IsInstanceOfType)) AddComponent(r.requiredType);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) Engine.behaviours.Add(b);
			return c;
		}

		/// <summary>Calls that method, public or not, on each MonoBehaviour of the object; one that returns IEnumerator runs as a coroutine.</summary>
		public void SendMessage(string methodName)
		{
			// A method name that no behaviour has is skipped silently, unlike Unity, whose default
			// SendMessage logs an error when nothing receives it.
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				if (!b.destroyed) Engine.Call(b, methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// This returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine handle.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Coroutine { owner = this, routine = routine });

		public static void print(object message) => Console.WriteLine(message);
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// This is a plain field kept exactly as set, unlike Unity's eulerAngles, which reads back
		/// normalized to 0 through 360 degrees.
		/// </summary>
		public Vector3 eulerAngles;

		/// <summary>World position: a child's is its parent's plus its local one.</summary>
		public Vector3 position
		{
			// Only offsets add up here: unlike Unity, the parent's scale and rotation do not
			// affect a child's world position.
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class AudioSource : Component
	{
		int startFrame;
		public bool isPlaying { get; private set; }
		/// <summary>Seconds since Play, the clip being endless.</summary>
		public float time => isPlaying ? (Engine.frame - startFrame) * Engine.FrameTime : 0;
		public void Play() { isPlaying = true; startFrame = Engine.frame; }
		public void Stop() => isPlaying = false;
	}

	/// <summary>A 480 x 800 pixel screen, 80 pixels to a world unit, origin at the screen's centre.</summary>
	public class Camera
	{
		public static Camera main { get; } = new Camera();
		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - 240) / 80f, (p.y - 400) / 80f, p.z);
	}

	public static class Input
	{
		internal static bool held, released;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetMouseButtonUp(int button) => button == 0 && released;
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Time
	{
		/// <summary>
		/// This is always 1/30 s, unlike Unity, where deltaTime is the measured length of the last
		/// frame.
		/// </summary>
		public static float deltaTime => Engine.FrameTime;
	}

	public static class Application
	{
		public static void LoadLevel(int index) => Engine.pendingLoad = index;
		public static void LoadLevel(string name) => Engine.pendingLoad = Array.IndexOf(Engine.sceneNames, name);
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		/// <summary>
		/// Values live only in memory and Engine.Reset clears them, unlike Unity, which keeps
		/// PlayerPrefs between runs.
		/// </summary>
		public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type requiredType;
		public RequireComponent(Type requiredType) { this.requiredType = requiredType; }
	}

	/// <summary>
	/// Stand-in only: the frame loop. A frame is 1/30 s: Start before a behaviour's first Update, then
	/// Update, then the coroutines whose wait is over, then the Destroys, then a pending LoadLevel.
	/// </summary>
	internal static class Engine
	{
		public const float FrameTime = 1 / 30f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int frame;
		internal static int pendingLoad = -1;
		/// <summary>The scenes in build order, and who builds one; both set by the player.</summary>
		internal static string[] sceneNames = new string[0];
		internal static Action<int> buildScene;

		internal class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public int resumeFrame;
		}

		public static void Frame()
		{
			frame++;
			for (int pass = 0; pass < 2; pass++)
				for (int i = 0; i < behaviours.Count; i++)
				{
					var b = behaviours[i];
					if (b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy) continue;
					if (!b.started)
					{
						b.started = true;
						Call(b, "Start");
					}
					if (pass == 1 && !b.destroyed) Call(b, "Update");
				}
			for (int i = 0; i < coroutines.Count; i++)
				if (coroutines[i].resumeFrame <= frame && !coroutines[i].owner.destroyed) Step(coroutines[i]);
			foreach (var obj in toDestroy.ToList()) Object.DestroyImmediate(obj);
			toDestroy.Clear();
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed || c.routine == null);
			if (pendingLoad >= 0)
			{
				int index = pendingLoad;
				pendingLoad = -1;
				foreach (var go in objects.Where(o => o.transform.parent == null && !o.kept).ToList()) Object.DestroyImmediate(go);
				buildScene(index);
			}
		}

		/// <summary>Every object goes, kept ones too, with the coroutines, input and PlayerPrefs.</summary>
		public static void Reset()
		{
			foreach (var go in objects.Where(o => o.transform.parent == null).ToList()) Object.DestroyImmediate(go);
			behaviours.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			PlayerPrefs.ints.Clear();
			pendingLoad = -1;
			Input.held = Input.released = false;
		}

		internal static void Call(MonoBehaviour b, string methodName)
		{
			var method = b.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null) return;
			try
			{
				if (method.Invoke(b, null) is IEnumerator routine) b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine($"{e.InnerException.GetType().Name} in {b.GetType().Name}.{methodName}: {e.InnerException.Message}");
			}
		}

		/// <summary>Runs a coroutine on to its next yield: null waits a frame, WaitForSeconds its time.</summary>
		internal static void Step(Coroutine c)
		{
			if (!coroutines.Contains(c)) coroutines.Add(c);
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e)
			{
				Console.WriteLine($"{e.GetType().Name} in {c.owner.GetType().Name}: {e.Message}");
				more = false;
			}
			if (!more)
			{
				c.routine = null;
				c.resumeFrame = int.MaxValue;
				return;
			}
			var wait = c.routine.Current as WaitForSeconds;
			// Unity resumes once the seconds have passed in game time; here they round up to whole
			// frames. For example, 0.5 s waits 15 frames, 0.1 s waits 3, and 0 still waits 1.
			c.resumeFrame = frame + (wait == null ? 1 : Math.Max(1, (int)Math.Ceiling(wait.seconds / FrameTime - 1e-4)));
		}
	}
}
