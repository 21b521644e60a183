// Stand-in for the Unity engine's object model and frame loop: GameObjects with components, the
// transform hierarchy, activation, destruction and the messages the engine sends to MonoBehaviours.
// The host program (the example or a test) drives it through Engine.Frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		internal bool destroyed;
		public virtual string name { get => ownName; set => ownName = value; }

		static bool Dead(Object o) => o is null || o.destroyed;
		public static bool operator ==(Object a, Object b) => Dead(a) ? Dead(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Dead(o);
		public override bool Equals(object o) => o is Object u ? this == u : Dead(this) && o == null;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);
		public static void Destroy(Object obj, float t) => Engine.timedDestroys.Add((obj, t));
		public static void DontDestroyOnLoad(Object obj)
		{
			var go = obj as GameObject ?? (obj as Component)?.gameObject;
			while (go.transform.parent is not null) go = go.transform.parent.gameObject;
			go.scene = SceneManagement.SceneManager.DontDestroyScene;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal string scene;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		public string tag = "Untagged";

		/// <summary>Host side: a new, active object in the scene being built (else the active scene).</summary>
		public GameObject(string name)
		{
			this.name = name;
			scene = SceneManagement.SceneManager.building ?? SceneManagement.SceneManager.GetActiveScene().name;
			transform = new Transform();
			Attach(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy) Engine.Activation(this, value);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.m_Type) is null) AddComponent(req.m_Type);
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (activeInHierarchy && SceneManagement.SceneManager.building is null) Engine.Wake(c);
			return c;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		internal Component GetComponent(Type t) => components.FirstOrDefault(c => t.IsInstanceOfType(c));
		public T GetComponent<T>() => (T)(object)components.FirstOrDefault(c => c is T);
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>()
		{
			if (!activeInHierarchy) return new T[0];
			return components.OfType<T>().Concat(transform.children.SelectMany(ch => ch.gameObject.GetComponentsInChildren<T>())).ToArray();
		}
		public T GetComponentInParent<T>()
		{
			for (var t = transform; t is not null; t = t.parent)
			{
				var c = t.gameObject.GetComponent<T>();
				if (c is not null) return c;
			}
			return default;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: switching it sends no OnEnable or OnDisable, whereas in Unity
		/// setting Behaviour.enabled sends those messages at once.
		/// </summary>
		public bool enabled = true;
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = new Quaternion { w = 1 };

		/// <summary>Host side: hangs this transform under another, keeping its local values.</summary>
		public void SetParent(Transform p)
		{
			// Unity's SetParent(p) keeps the world position by default and rewrites the local
			// values; this one leaves localPosition and localScale as they are, so the object
			// moves with its new parent.
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		internal Vector3 lossyScale
		{
			get
			{
				var s = parent is null ? new Vector3(1, 1, 1) : parent.lossyScale;
				return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		/// <summary>World position: the parents' positions and scales applied (rotation is not).</summary>
		public Vector3 position
		{
			get
			{
				if (parent is null) return localPosition;
				var s = parent.lossyScale;
				return parent.position + new Vector3(s.x * localPosition.x, s.y * localPosition.y, s.z * localPosition.z);
			}
			set
			{
				if (parent is null) { localPosition = value; return; }
				var s = parent.lossyScale;
				var d = value - parent.position;
				localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) => Debug.Log(message);

		/// <summary>Runs to the first yield now; `yield return null` resumes on the next frame.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			var co = new Engine.Coroutine { owner = this, routine = routine };
			if (co.Step()) Engine.coroutines.Add(co);
		}

		public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, time = time });
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Application
	{
		public static int targetFrameRate = -1;
		/// <summary>Opens nothing: logs the address it was given.</summary>
		public static void OpenURL(string url) => Debug.Log("[Application] open URL: " + url);
	}

	public static class Screen
	{
		/// <summary>
		/// Settable here, unlike Unity's read-only Screen.width and Screen.height, so a test can
		/// try other sizes; Camera.main's pixels per unit follow the new height.
		/// </summary>
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>The host's side of the engine: runs frames and finds objects.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<(Object obj, float time)> timedDestroys = new List<(Object, float)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		internal class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			/// <summary>Moves to the next yield; false once finished.</summary>
			public bool Step()
			{
				// Only an unfinished AsyncOperation holds a routine back; any other yielded value,
				// including waits Unity would honour such as WaitForSeconds, resumes it on the
				// next frame.
				if (routine.Current is AsyncOperation op && !op.isDone) return true;
				return routine.MoveNext();
			}
		}

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float time;
		}

		/// <summary>Exceptions the scripts' messages threw, in order.</summary>
		public static readonly List<Exception> exceptions = new List<Exception>();

		/// <summary>Live objects, in creation order.</summary>
		public static IEnumerable<GameObject> Objects => objects.Where(o => !o.destroyed);

		/// <summary>The first live object with this name, or null.</summary>
		public static GameObject Find(string name) => Objects.FirstOrDefault(o => o.name == name);

		/// <summary>Sends a message (a method without parameters, of any access) to one component.</summary>
		internal static void Send(Component c, string message)
		{
			var key = (c.GetType(), message);
			if (!messages.TryGetValue(key, out var m))
			{
				for (var t = c.GetType(); t is not null && m is null; t = t.BaseType)
					m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				messages[key] = m;
			}
			try { m?.Invoke(c, null); }
			catch (TargetInvocationException e)
			{
				// As in Unity, a script's exception is logged and the frame goes on.
				exceptions.Add(e.InnerException);
				Debug.Log("[exception] " + e.InnerException.GetType().FullName + ": " + e.InnerException.Message + "\n    " + e.InnerException.StackTrace?.Split('\n')[0].Trim());
			}
		}

		internal static void Wake(Component c)
		{
			if (c is not MonoBehaviour mb || mb.destroyed) return;
			if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
			if (mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
		}

		static IEnumerable<GameObject> Subtree(GameObject go) => new[] { go }.Concat(go.transform.children.SelectMany(t => Subtree(t.gameObject)));

		internal static void Activation(GameObject go, bool active)
		{
			if (SceneManagement.SceneManager.building is not null) return;
			foreach (var o in Subtree(go).ToList())
			{
				if (o != go && !o.activeSelf) continue;
				foreach (var c in o.components.ToList())
				{
					if (active) Wake(c);
					else if (c is MonoBehaviour mb && mb.awoken && mb.enabled) Send(mb, "OnDisable");
				}
			}
		}

		/// <summary>Awakes every active object of a scene that has just been built.</summary>
		internal static void WakeScene(string scene)
		{
			foreach (var o in Objects.Where(o => o.scene == scene && o.activeInHierarchy).ToList())
				foreach (var c in o.components.ToList()) Wake(c);
		}

		static IEnumerable<MonoBehaviour> Running() =>
			objects.ToList().Where(o => !o.destroyed && o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).Where(b => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy);

		/// <summary>Runs one frame of deltaTime seconds with the input the host has set.</summary>
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Input.BeginFrame();
			SceneManagement.SceneManager.Progress();
			if (Input.GetMouseButtonDown(0))
			{
				var hit = Physics2D.HitAt(Camera.main.ScreenToWorldPoint(Input.mousePosition));
				if (hit is not null) foreach (var b in hit.gameObject.components.OfType<MonoBehaviour>().ToList()) if (b.enabled) Send(b, "OnMouseDown");
			}
			foreach (var b in Running().Where(b => !b.started).ToList())
			{
				if (!Live(b)) continue;
				b.started = true;
				Send(b, "Start");
			}
			foreach (var b in Running().ToList()) if (b.started && Live(b)) Send(b, "Update");
			foreach (var co in coroutines.ToList())
				if (!Live(co.owner) || !co.Step()) coroutines.Remove(co);
			foreach (var inv in invokes.ToList())
			{
				inv.time -= deltaTime;
				if (inv.time > 0) continue;
				invokes.Remove(inv);
				if (!inv.owner.destroyed) Send(inv.owner, inv.method);
			}
			foreach (var b in Running().ToList()) if (b.started && Live(b)) Send(b, "LateUpdate");
			foreach (var b in Running().ToList()) if (b.started && Live(b)) Send(b, "OnGUI");
			for (int i = timedDestroys.Count - 1; i >= 0; i--)
			{
				var (obj, t) = timedDestroys[i];
				timedDestroys[i] = (obj, t - deltaTime);
				if (t - deltaTime <= 0) { destroyQueue.Add(obj); timedDestroys.RemoveAt(i); }
			}
			FlushDestroyed();
			SceneManagement.SceneManager.EndFrame();
			Input.EndFrame();
			PlayerPrefs.Flush();
		}

		static bool Live(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

		internal static void FlushDestroyed()
		{
			foreach (var obj in destroyQueue.ToList()) DestroyNow(obj);
			destroyQueue.Clear();
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy) Activation(go, false);
				foreach (var o in Subtree(go).ToList())
				{
					o.destroyed = true;
					foreach (var c in o.components) c.destroyed = true;
				}
				go.transform.SetParent(null);
				objects.RemoveAll(o => o.destroyed);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb && mb.awoken && mb.enabled && c.gameObject.activeInHierarchy) Send(mb, "OnDisable");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		/// <summary>Destroys every object and scene, for a fresh start (tests).</summary>
		public static void Reset()
		{
			foreach (var o in objects.ToList()) { o.destroyed = true; foreach (var c in o.components) c.destroyed = true; }
			objects.Clear();
			destroyQueue.Clear();
			timedDestroys.Clear();
			coroutines.Clear();
			invokes.Clear();
			exceptions.Clear();
			SceneManagement.SceneManager.Reset();
			Input.Reset();
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type;
		public RequireComponent(Type requiredComponent) { m_Type = requiredComponent; }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute
	{
		public RangeAttribute(float min, float max) { }
	}
}
