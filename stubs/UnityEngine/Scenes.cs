// Stand-in for Unity's scene manager, PlayerPrefs, JsonUtility and Resources. Scenes are built by
// builders the host registers by name; PlayerPrefs live in a JSON file that outlives the process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace UnityEngine
{
	public class AsyncOperation
	{
		internal Action activate;
		bool allow = true;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
		public bool allowSceneActivation { get => allow; set => allow = value; }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>Where assets are looked up: a folder whose files stand for Assets/Resources.</summary>
		static readonly string root = Path.Combine(AppContext.BaseDirectory, "Resources");

		/// <summary>A text file under root named path (any extension), or null.</summary>
		public static T Load<T>(string path) where T : Object
		{
			var dir = Path.GetDirectoryName(Path.Combine(root, path));
			var file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			// Only TextAsset is loaded here: any other T gives null even when a matching file
			// exists, unlike Unity, which also loads sprites, audio and other asset types from
			// Resources.
			if (file is null || typeof(T) != typeof(TextAsset)) return null;
			return (T)(Object)new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
		}

		/// <summary>
		/// Reports done at once and unloads nothing, while Unity's operation finishes on a later
		/// frame.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true, progress = 1 };
	}

	public static class PlayerPrefs
	{
		/// <summary>The file the values are kept in; PLAYERPREFS_PATH, else playerprefs.json in the working folder.</summary>
		public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.json";
		static string loadedFrom;
		static Dictionary<string, object> values;
		static bool dirty;

		static PlayerPrefs() { AppDomain.CurrentDomain.ProcessExit += (s, e) => Flush(); }

		static Dictionary<string, object> Values
		{
			get
			{
				if (loadedFrom != path)
				{
					loadedFrom = path;
					values = new Dictionary<string, object>();
					if (File.Exists(path))
						foreach (var kv in JsonConvert.DeserializeObject<Dictionary<string, string[]>>(File.ReadAllText(path)) ?? new Dictionary<string, string[]>())
							values[kv.Key] = kv.Value[0] == "i" ? int.Parse(kv.Value[1]) : kv.Value[0] == "f" ? float.Parse(kv.Value[1], System.Globalization.CultureInfo.InvariantCulture) : kv.Value[1];
				}
				return values;
			}
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			dirty = true;
		}

		/// <summary>Writes the values to the file if they changed (at the end of each frame and at exit).</summary>
		internal static void Flush()
		{
			if (!dirty) return;
			dirty = false;
			var data = Values.ToDictionary(kv => kv.Key, kv => new[] { kv.Value is int ? "i" : kv.Value is float ? "f" : "s", Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture) });
			File.WriteAllText(path, JsonConvert.SerializeObject(data));
		}

		static T Get<T>(string key, T defaultValue) => Values.TryGetValue(key, out var v) && v is T t ? t : defaultValue;

		public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
		public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue);
		public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void DeleteKey(string key) { dirty |= Values.Remove(key); }
		public static void DeleteAll() { Values.Clear(); dirty = true; }
	}

	public static class JsonUtility
	{
		static readonly JsonSerializerSettings fieldsOnly = new JsonSerializerSettings { ContractResolver = new FieldsResolver() };

		class FieldsResolver : Newtonsoft.Json.Serialization.DefaultContractResolver
		{
			/// <summary>
			/// Only public instance fields are written and read, unlike Unity's JsonUtility, which
			/// also takes private fields marked SerializeField.
			/// </summary>
			protected override List<System.Reflection.MemberInfo> GetSerializableMembers(Type objectType) =>
				objectType.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).Cast<System.Reflection.MemberInfo>().ToList();
		}

		public static string ToJson(object obj) => JsonConvert.SerializeObject(obj, fieldsOnly);
		public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json, fieldsOnly);
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		internal const string DontDestroyScene = "DontDestroyOnLoad";
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<string> loaded = new List<string>();
		static readonly List<AsyncOperation> pending = new List<AsyncOperation>();
		static readonly List<Action> atFrameEnd = new List<Action>();
		internal static string building;

		/// <summary>Host side: the code that builds a scene's objects when it is loaded.</summary>
		public static void Register(string name, Action build) { builders[name] = build; }

		public static Scene GetActiveScene() => new Scene { name = loaded.FirstOrDefault() };

		/// <summary>Takes effect at the end of the current frame, or of the next one when called between frames.</summary>
		public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
		public static void LoadScene(string sceneName, LoadSceneMode mode) => atFrameEnd.Add(() => Load(sceneName, mode));

		/// <summary>Progress rises a third a frame up to 0.9; the scene activates once allowed.</summary>
		public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			var op = new AsyncOperation();
			op.activate = () => Load(sceneName, mode);
			pending.Add(op);
			return op;
		}

		public static AsyncOperation UnloadSceneAsync(string sceneName)
		{
			atFrameEnd.Add(() => Unload(sceneName));
			// The returned operation already reads as done, though the unload itself waits for the
			// frame's end; Unity's operation stays not done until the scene is unloaded.
			return new AsyncOperation { isDone = true, progress = 1 };
		}

		/// <summary>Host side: loads a scene now, outside any frame.</summary>
		public static void Load(string sceneName, LoadSceneMode mode)
		{
			if (!builders.TryGetValue(sceneName, out var build)) throw new ArgumentException("Scene '" + sceneName + "' is not registered");
			if (mode == LoadSceneMode.Single)
				foreach (var s in loaded.ToList()) Unload(s);
			loaded.Add(sceneName);
			building = sceneName;
			try { build(); }
			finally { building = null; }
			Engine.WakeScene(sceneName);
		}

		static void Unload(string sceneName)
		{
			foreach (var o in Engine.Objects.Where(o => o.scene == sceneName && o.transform.parent is null).ToList()) Engine.DestroyNow(o);
			loaded.Remove(sceneName);
		}

		internal static void Progress()
		{
			foreach (var op in pending.ToList())
			{
				if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.3f);
				else if (op.allowSceneActivation)
				{
					pending.Remove(op);
					op.activate();
					op.progress = 1;
					op.isDone = true;
				}
			}
		}

		internal static void EndFrame()
		{
			var now = atFrameEnd.ToList();
			atFrameEnd.Clear();
			foreach (var a in now) a();
		}

		internal static void Reset()
		{
			loaded.Clear();
			pending.Clear();
			atFrameEnd.Clear();
		}
	}
}
