// The start: a console host that plays the engine's part. It reads commands from the files named
// on the command line (or standard input), builds the scene's objects, runs frames and passes on
// keys, clicks and button presses. It holds no game logic.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Type() searches these two assemblies in this order: the game scripts' assembly (the one
	/// holding menu0), then the engine stubs' assembly. Commands can therefore name game scripts as
	/// well as engine components such as AudioSource.
	/// </summary>
	static readonly Assembly[] assemblies = { typeof(menu0).Assembly, typeof(GameObject).Assembly };
	/// <summary>
	/// Holds no Static or Instance flag on purpose; every use adds one, because GetMember and
	/// GetMethods find nothing without either.
	/// </summary>
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic;

	static int Main(string[] args)
	{
		// int.Parse here and number formatting inside game scripts then behave the same on every
		// machine, e.g. 0.5 never parses or prints as 0,5.
		System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		// With no arguments, standard input is read line by line until it ends. Otherwise the
		// named files run one after another, in argument order.
		var lines = args.Length == 0 ? ReadAll(Console.In) : args.SelectMany(File.ReadAllLines);
		foreach (string raw in lines)
		{
			string line = raw.Trim();
			// Blank lines and lines starting with # are skipped as comments.
			if (line.Length == 0 || line.StartsWith("#")) continue;
			// A failing command prints one error line and the next line still runs. The message of
			// a TargetInvocationException is replaced by its inner one, so an exception thrown by
			// a game method invoked through reflection shows its own message.
			try { Run(line); }
			catch (Exception e) { Console.WriteLine("error: " + line + ": " + (e is TargetInvocationException ? e.InnerException : e).Message); }
		}
		// The exit code is 0 whatever errors were printed.
		return 0;
	}

	static System.Collections.Generic.IEnumerable<string> ReadAll(TextReader r) { string l; while ((l = r.ReadLine()) != null) yield return l; }

	static void Run(string line)
	{
		// Repeated spaces collapse, and rest(i) rejoins the words from i with single spaces, so
		// text values lose repeated spaces. A missing word throws IndexOutOfRangeException, which
		// Main prints as an error.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest(int i) => string.Join(" ", w.Skip(i));
		switch (w[0])
		{
			case "new": Host.NewObject(w[1], w.Length > 2 ? Obj(w[2]) : null); break;
			case "prefab": Host.NewPrefab(w[1]); break;
			case "add": Host.Add(Obj(w[1]), Type(w[2])); break;
			// set PATH VALUE: the value is everything after the path, so it may contain spaces.
			case "set": { var (target, m) = Member(w[1]); SetValue(target, m, rest(2)); break; }
			case "pos": Obj(w[1]).transform.position = new Vector3(F(w[2]), F(w[3]), F(w[4])); break;
			case "tag": Obj(w[1]).tag = w[2]; break;
			case "layer": Obj(w[1]).layer = int.Parse(w[2]); break;
			// frames N [STEP]: without STEP each frame lasts 1/60 s.
			case "frames": Host.RunFrames(int.Parse(w[1]), w.Length > 2 ? F(w[2]) : 1f / 60f); break;
			case "key": Host.PressKey(w[1]); break;
			case "click": Host.Click(F(w[1]), F(w[2])); break;
			case "call":
				{
					// call NAME.TYPE.METHOD [ARG]: the first instance method with that name is
					// taken, whatever its overloads. Only its first parameter is filled, from the
					// rest of the line.
					string[] p = w[1].Split('.');
					object target = Target(p[0], p[1]);
					MethodInfo m = target.GetType().GetMethods(Any | BindingFlags.Instance).FirstOrDefault(x => x.Name == p[2]) ?? throw new Exception("unknown method " + p[2]);
					var ps = m.GetParameters();
					object result = m.Invoke(target, ps.Length == 0 ? null : new[] { Convert(rest(2), ps[0].ParameterType) });
					// A returned IEnumerator is started as a coroutine on the target, so a
					// coroutine method runs over the following frames.
					if (result is IEnumerator e) ((MonoBehaviour)target).StartCoroutine(e);
					break;
				}
			case "pref":
				// pref KEY prints the stored string, or the int value when GetString returns null.
				// pref KEY VALUE stores an int when VALUE parses as one ("pref n 10"), else the
				// rest of the line as a string.
				if (w.Length == 2) Console.WriteLine(w[1] + " = " + (PlayerPrefs.GetString(w[1], null) ?? PlayerPrefs.GetInt(w[1]).ToString()));
				else if (int.TryParse(w[2], out int n)) PlayerPrefs.SetInt(w[1], n);
				else PlayerPrefs.SetString(w[1], rest(2));
				break;
			case "print": { var (target, m) = Member(w[1]); Console.WriteLine(w[1] + " = " + Show(Get(target, m))); break; }
			case "show":
				// Labels are those drawn by the last frame's OnGUI, since RunFrame clears them
				// before OnGUI runs.
				Console.WriteLine("level: " + Application.loadedLevelName);
				foreach (string l in Host.Labels) Console.WriteLine("  label: " + l);
				break;
			default: throw new Exception("unknown command " + w[0]);
		}
	}

	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>
	/// Host.Get returns the newest object with that name, prefabs and inactive objects included.
	/// </summary>
	static GameObject Obj(string name) => Host.Get(name) ?? throw new Exception("unknown object " + name);

	/// <summary>
	/// Matches the simple name in both assemblies. Top-level types sort before nested ones (false
	/// before true). Among equals the first found wins, so a game type wins over an engine type of
	/// the same name.
	/// </summary>
	static Type Type(string name) =>
		assemblies.SelectMany(a => a.GetTypes()).Where(t => t.Name == name).OrderBy(t => t.IsNested).FirstOrDefault()
		?? throw new Exception("unknown type " + name);

	/// <summary>The object itself for GameObject, else its component of that type.</summary>
	static object Target(string name, string type) =>
		type == "GameObject" ? Obj(name) : (object)Obj(name).GetComponent(Type(type)) ?? throw new Exception("no " + type + " on " + name);

	/// <summary>NAME.TYPE.MEMBER on a component, or TYPE.MEMBER: a static, or on the type's GetInstance().</summary>
	static (object, MemberInfo) Member(string path)
	{
		// Three parts (Canvas.canvasFades.sonidoMuerde) read a member of that object's component.
		// Two parts (canvasFades.isMuerdeSoundPlayed) read a static member with a null target. If
		// the member is not static but the type has a public static GetInstance(), it is read on
		// that instance instead.
		string[] p = path.Split('.');
		object target;
		Type type;
		if (p.Length == 3) { target = Target(p[0], p[1]); type = target.GetType(); }
		else
		{
			type = Type(p[0]);
			MethodInfo instance = type.GetMethod("GetInstance", BindingFlags.Public | BindingFlags.Static);
			bool isStatic = type.GetMember(p[1], Any | BindingFlags.Static).Length > 0;
			target = isStatic || instance == null ? null : instance.Invoke(null, null);
		}
		// A null target selects static members, any other target instance members.
		// FlattenHierarchy adds inherited public statics. Methods are ignored; only the first
		// field or property of that name is used.
		MemberInfo m = type.GetMember(p[^1], Any | (target == null ? BindingFlags.Static : BindingFlags.Instance) | BindingFlags.FlattenHierarchy)
			.FirstOrDefault(x => x is FieldInfo || x is PropertyInfo) ?? throw new Exception("unknown member " + p[^1]);
		return (target, m);
	}

	static object Get(object target, MemberInfo m) => m is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)m).GetValue(target);

	static void SetValue(object target, MemberInfo m, string text)
	{
		// The text is converted to the member's declared type before it is stored.
		Type t = m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType;
		object v = Convert(text, t);
		if (m is FieldInfo fi) fi.SetValue(target, v); else ((PropertyInfo)m).SetValue(target, v);
	}

	/// <summary>A number, true/false, text, or @OBJECT for a reference (the object, or its component of the field's type).</summary>
	static object Convert(string text, Type t)
	{
		// @NAME gives the object itself when the member's type accepts a GameObject (GameObject,
		// Object, object), otherwise that object's component of the member's type.
		if (text.StartsWith("@"))
		{
			GameObject go = Obj(text.Substring(1));
			return t.IsAssignableFrom(typeof(GameObject)) ? go : go.GetComponent(t) ?? throw new Exception("no " + t.Name + " on " + go.name);
		}
		if (t == typeof(string)) return text;
		if (t.IsEnum) return Enum.Parse(t, text);
		if (t == typeof(LayerMask)) return (LayerMask)int.Parse(text);
		// An untyped member gets "true" or "false" as a bool, "12" as an int, anything else as
		// text.
		if (t == typeof(object)) return bool.TryParse(text, out bool b) ? b : int.TryParse(text, out int i) ? i : (object)text;
		// "1.5" becomes 1.5f here. A type such as Vector3 that strings cannot convert to throws
		// InvalidCastException.
		return System.Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
	}

	static string Show(object v)
	{
		// Checked before IEnumerable because a string is also an enumerable of chars.
		if (v is string s) return s;
		// A dictionary prints as key=value pairs, its values shown recursively, e.g. "a=1, b=2".
		if (v is IDictionary d) return string.Join(", ", d.Keys.Cast<object>().Select(k => k + "=" + Show(d[k])));
		if (v is IEnumerable e) return string.Join(", ", e.Cast<object>().Select(Show));
		// A null value prints as "null"; other values are formatted with the invariant culture.
		return v == null ? "null" : System.Convert.ToString(v, CultureInfo.InvariantCulture);
	}
}
