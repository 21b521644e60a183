// The host's typed commands: frames, pointer and keys, UI button clicks (SendMessage-like) and an
// inspector (set / show public fields). Exceptions from the scripts are printed and the run goes on.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
	static readonly CultureInfo inv = CultureInfo.InvariantCulture;
	const string usage = "commands: frames N [FPS] | mouse X Y | press | release | key NAME | click OBJECT METHOD [ARG] | set OBJECT FIELD VALUE | show OBJECT [FIELD ...] | quit";

	/// <summary>Registers the scenes and loads the first one (default "Loading").</summary>
	public static void Start(string scene = "Loading")
	{
		GameScenes.RegisterAll();
		Guard(() => SceneManager.Load(scene, LoadSceneMode.Single));
	}

	/// <summary>Runs one command line; false once the program should end (quit).</summary>
	public static bool Run(string line)
	{
		var a = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0 || a[0].StartsWith("#")) return true;
		Console.WriteLine("> " + line.Trim());
		if (a[0] == "quit") return false;
		Guard(() =>
		{
			switch (a[0])
			{
				case "frames": Frames(a.Length > 1 ? int.Parse(a[1]) : 1, a.Length > 2 ? F(a[2]) : 60); break;
				case "mouse": Input.mousePosition = new Vector3(F(a[1]), F(a[2])); break;
				case "press": Input.SetButton(true); break;
				case "release": Input.SetButton(false); break;
				case "key":
					Input.SetKey(a[1], true);
					Frames(1);
					Input.SetKey(a[1], false);
					Frames(1);
					break;
				case "click": Click(a[1], a[2], a.Length > 3 ? string.Join(" ", a.Skip(3)) : null); break;
				case "set": Set(a[1], a[2], string.Join(" ", a.Skip(3))); break;
				case "show": Show(a[1], a.Skip(2).ToArray()); break;
				default: throw new HostError(usage);
			}
		});
		return true;
	}

	/// <summary>Runs n frames of 1/fps s, 1/60 unless given (the engine prints what a script throws and goes on).</summary>
	public static void Frames(int n, float fps = 60)
	{
		for (int i = 0; i < n; i++) Engine.Frame(1 / fps);
	}

	/// <summary>Runs an action and prints any exception (inner exception, type, message, top frame).</summary>
	public static void Guard(Action action)
	{
		try { action(); }
		catch (HostError e) { Console.WriteLine(e.Message); }
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) { Console.WriteLine(usage); }
		catch (Exception e) { Console.WriteLine(Describe(e)); }
	}

	/// <summary>A mistyped command (unknown object, field or method): printed as a plain message.</summary>
	class HostError : Exception
	{
		public HostError(string message) : base(message) { }
	}

	static string Describe(Exception e)
	{
		while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
		var top = e.StackTrace?.Split('\n').Select(s => s.Trim()).FirstOrDefault(s => s.Length > 0);
		return "[exception] " + e.GetType().FullName + ": " + e.Message + (top != null ? "\n    " + top : "");
	}

	static float F(string s) => float.Parse(s, inv);

	static GameObject Find(string name) => Engine.Find(name) ?? throw new HostError("no object named '" + name + "'");

	/// <summary>What a UI button's OnClick does: calls the public method on the object's components.</summary>
	static void Click(string obj, string method, string arg)
	{
		var go = Find(obj);
		int called = 0;
		foreach (var c in Components(go).OfType<MonoBehaviour>())
			foreach (var m in c.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public).Where(m => m.Name == method))
			{
				var ps = m.GetParameters();
				if (ps.Length != (arg == null ? 0 : 1) && !(arg == null && ps.All(p => p.IsOptional))) continue;
				var args = arg == null ? ps.Select(p => p.DefaultValue).ToArray() : new[] { Parse(arg, ps[0].ParameterType) };
				m.Invoke(c, args);
				called++;
				break;
			}
		if (called == 0) Console.WriteLine("no public method " + method + (arg == null ? "()" : "(ARG)") + " on " + obj);
	}

	/// <summary>The inspector: sets a public field (or settable property) of the object's components.</summary>
	static void Set(string obj, string field, string value)
	{
		var go = Find(obj);
		foreach (var c in Components(go))
		{
			var f = c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public);
			var p = f == null ? c.GetType().GetProperty(field, BindingFlags.Instance | BindingFlags.Public) : null;
			if (f == null && (p == null || !p.CanWrite || p.SetMethod?.IsPublic != true)) continue;
			object v = Parse(value, f?.FieldType ?? p.PropertyType);
			if (f != null) f.SetValue(c, v); else p.SetValue(c, v);
			Console.WriteLine(obj + " " + c.GetType().Name + "." + field + " = " + Format(f != null ? f.GetValue(c) : p.GetValue(c)));
			return;
		}
		Console.WriteLine("no public field " + field + " on " + obj);
	}

	/// <summary>Prints the object's state and the named (or all) public fields of its components.</summary>
	static void Show(string obj, string[] fields)
	{
		var go = Find(obj);
		var text = go.GetComponent<Text>();
		Console.WriteLine(obj + ": activeSelf=" + go.activeSelf + " activeInHierarchy=" + go.activeInHierarchy
			+ " localPosition=" + go.transform.localPosition + (text != null ? " text=\"" + text.text + "\"" : ""));
		foreach (var name in fields)
		{
			bool found = false;
			foreach (var c in Components(go))
			{
				var f = c.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public);
				var p = f == null ? c.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public) : null;
				if (f == null && p == null) continue;
				Console.WriteLine("  " + c.GetType().Name + "." + name + " = " + Format(f != null ? f.GetValue(c) : p.GetValue(c)));
				found = true;
				break;
			}
			if (!found) Console.WriteLine("  " + name + ": no such public field");
		}
		if (fields.Length > 0) return;
		foreach (var c in Components(go))
		{
			if (c is Transform || c is Text) continue;
			foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				Console.WriteLine("  " + c.GetType().Name + "." + f.Name + " = " + Format(f.GetValue(c)));
			foreach (var p in c.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => Own(p.DeclaringType) && p.GetIndexParameters().Length == 0))
				Console.WriteLine("  " + c.GetType().Name + "." + p.Name + " = " + Format(p.GetValue(c)));
		}
	}

	/// <summary>Properties of the game's or the GAF stand-in's classes, not the engine's base classes.</summary>
	static bool Own(Type t) => t != typeof(UnityEngine.Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Renderer);

	static Component[] Components(GameObject go) => go.GetComponents<Component>();

	static object Parse(string s, Type t)
	{
		if (t == typeof(string)) return s;
		if (t == typeof(bool)) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
		if (t.IsEnum) return Enum.Parse(t, s, true);
		if (t == typeof(GameObject)) return s == "null" ? null : Find(s);
		var n = s.Split(',').Select(F).ToArray();
		if (t == typeof(Vector3)) return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0);
		if (t == typeof(Vector2)) return new Vector2(n[0], n[1]);
		if (t == typeof(Color)) return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1);
		return Convert.ChangeType(s, t, inv);
	}

	static string Format(object v)
	{
		switch (v)
		{
			case null: return "null";
			case string s: return "\"" + s + "\"";
			case UnityEngine.Object o: return o ? o.name ?? o.GetType().Name : "null";
			case GAFInternal.Data.GAFSequenceData q: return q.name + " (" + q.startFrame + ".." + q.endFrame + ")";
			case IFormattable f: return f.ToString(null, inv);
			case IEnumerable e:
				var items = e.Cast<object>().ToList();
				return "[" + items.Count + "] " + string.Join(", ", items.Take(12).Select(Format)) + (items.Count > 12 ? ", ..." : "");
			default: return v.ToString();
		}
	}
}
