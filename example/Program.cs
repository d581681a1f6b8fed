// The start: a host that plays the editor's part and the player's. It reads commands from standard
// input, one a line ("#" starts a comment; a name with spaces goes in double quotes), builds each
// scene's objects, feeds input and runs frames through the stand-in engine's host side (Stubs.Host),
// and prints what the engine, the game and the stand-ins print. The commands are listed in README.md.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Stubs;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Instance members of any access, as Set looks them up on an object or component.
	/// </summary>
	const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
	/// <summary>
	/// Searched by simple name, the game's types first, so a name found in both assemblies resolves
	/// to the game's type.
	/// </summary>
	static readonly Type[] types = typeof(GameConfigs).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()).ToArray();

	static void Main()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Keeps the text before the first '#', even one inside quotes, and splits it at white
			// space, a quoted run counting as one word without its quotes: set "Main Camera"
			// GameObject name Cam gives set, Main Camera, GameObject, name, Cam.
			string[] words = Regex.Matches(line.Split('#')[0], "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
			try
			{
				// Blank and comment-only lines do nothing.
				if (words.Length > 0)
					Command(words[0], words.Skip(1).ToArray());
			}
			catch (Exception e)
			{
				// A failing command is printed and reading goes on; exceptions thrown inside
				// members called by reflection arrive wrapped, so the inner message is shown.
				Console.WriteLine("ERROR: " + line.Trim() + ": " + (e is TargetInvocationException ? e.InnerException : e).Message);
			}
		}
	}

	static void Command(string command, string[] a)
	{
		switch (command)
		{
			case "object":
				GameObject made = new GameObject(a[0]);
				// An optional second name makes the new object a child of that existing object.
				if (a.Length > 1)
					made.transform.parent = Find(a[1]).transform;
				break;
			case "add":
				Find(a[0]).AddComponent(Type(a[1]));
				break;
			case "set":
				// The type word GameObject targets the object itself; any other word names one of
				// its components, and the words after the member name become its value through
				// Value.
				Set(a[1] == "GameObject" ? Find(a[0]) : Part(Find(a[0]), a[1]), a[2], a.Skip(3).ToArray());
				break;
			case "active":
				Find(a[0]).SetActive(bool.Parse(a[1]));
				break;
			case "click":
				Host.Click(Find(a[0]));
				break;
			case "touch":
				Host.Touch(Enum.Parse<TouchPhase>(a[0]), Number(a[1]), Number(a[2]));
				break;
			case "mouse":
				Host.Mouse(Number(a[0]), Number(a[1]));
				break;
			case "drag":
				Host.Drag(Number(a[0]));
				break;
			case "key":
				Host.Key(Enum.Parse<KeyCode>(a[0]));
				break;
			case "tilt":
				Host.Tilt(Number(a[0]), Number(a[1]), Number(a[2]));
				break;
			case "trigger":
				Host.Trigger(Find(a[0]), Find(a[1]));
				break;
			case "collide":
				// Any third word but enter sends OnCollisionExit.
				Host.Collide(Find(a[0]), Find(a[1]), a[2] == "enter");
				break;
			case "send":
				// A third word is passed to the method as a string argument.
				if (a.Length > 2)
					Find(a[0]).SendMessage(a[1], a[2]);
				else
					Find(a[0]).SendMessage(a[1]);
				break;
			case "wait":
				// Frames are 1/60 s, so wait 0.5 runs 30 of them.
				Host.Run(Number(a[0]));
				break;
			case "screen":
				Host.SetScreen(int.Parse(a[0]), int.Parse(a[1]));
				break;
			case "server":
				// Port 0 lets the server pick a free port, and the port it got is printed.
				Console.WriteLine("server on 127.0.0.1:" + GameServer.Start(int.Parse(a[0]), a[1]));
				break;
			case "show":
				Show(Find(a[0]));
				break;
			case "static":
				// The name is split at its last dot, so StaticVariables.bikesCost reads member
				// bikesCost of type StaticVariables; a name with no dot fails and is reported.
				int dot = a[0].LastIndexOf('.');
				Type type = types.FirstOrDefault(t => t.Name == a[0].Substring(0, dot)) ?? throw new Exception("no type " + a[0].Substring(0, dot));
				object value = Member(type, a[0].Substring(dot + 1), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Get(null);
				Console.WriteLine(a[0] + " = " + Format(value));
				// A collection is also listed one item a line: nulls, primitives, strings and
				// engine objects as text, anything else as its public fields.
				if (value is IEnumerable && !(value is string))
					foreach (object item in (IEnumerable)value)
						Console.WriteLine("  " + (item == null || item.GetType().IsPrimitive || item is string || item is UnityEngine.Object ? Format(item) : Fields(item)));
				break;
			case "gui":
				foreach (string drawn in Host.Drawn)
					Console.WriteLine(drawn);
				break;
			case "prefs":
				foreach (var pref in Host.Prefs)
					Console.WriteLine(pref.Key + " = " + pref.Value);
				break;
			case "level":
				Console.WriteLine("level " + Application.loadedLevelName);
				break;
			default:
				throw new Exception("unknown command");
		}
	}

	static GameObject Find(string name) => Host.Find(name) ?? throw new Exception("no object " + name);

	static Type Type(string name) => types.FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t)) ?? throw new Exception("no component type " + name);

	static Component Part(GameObject gameObject, string type) => gameObject.GetComponent(Type(type)) ?? throw new Exception(gameObject.name + " has no " + type);

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	/// <summary>
	/// A field or property of the type or of a type it comes from, whatever its access.
	/// </summary>
	static (Type Type, Func<object, object> Get, Action<object, object> Set) Member(Type type, string name, BindingFlags flags)
	{
		// Each level is searched with DeclaredOnly, so private members declared on a base class
		// are found too; at each level a field wins over a property of the same name.
		for (; type != null; type = type.BaseType)
		{
			FieldInfo field = type.GetField(name, flags | BindingFlags.DeclaredOnly);
			if (field != null)
				return (field.FieldType, field.GetValue, field.SetValue);
			PropertyInfo property = type.GetProperty(name, flags | BindingFlags.DeclaredOnly);
			if (property != null)
				return (property.PropertyType, property.GetValue, property.SetValue);
		}
		throw new Exception("no member " + name);
	}

	/// <summary>
	/// As the editor sets a field: the words become a value of the member's type.
	/// </summary>
	static void Set(object target, string name, string[] words)
	{
		var member = Member(target.GetType(), name, Members);
		member.Set(target, Value(member.Type, words));
	}

	static object Value(Type type, string[] words)
	{
		// Numbers are parsed up front only for the four types built from floats; too few words
		// makes the indexing below throw.
		float[] n = type == typeof(Vector2) || type == typeof(Vector3) || type == typeof(Rect) || type == typeof(Color) ? words.Select(Number).ToArray() : null;
		if (type.IsArray)
		{
			// Each word becomes one element by the same rules, so elements that need several
			// words, such as Vector3, cannot be given.
			Array array = Array.CreateInstance(type.GetElementType(), words.Length);
			for (int i = 0; i < words.Length; i++)
				array.SetValue(Value(type.GetElementType(), new[] { words[i] }), i);
			return array;
		}
		if (type == typeof(string))
			return string.Join(" ", words);
		if (type.IsEnum)
			return Enum.Parse(type, words[0]);
		if (type == typeof(Vector2))
			return new Vector2(n[0], n[1]);
		if (type == typeof(Vector3))
			return new Vector3(n[0], n[1], n[2]);
		if (type == typeof(Rect))
			return new Rect(n[0], n[1], n[2], n[3]);
		if (type == typeof(Color))
			return new Color(n[0], n[1], n[2], n[3]);
		// Object and component references name an object already in the scene.
		if (type == typeof(GameObject))
			return Find(words[0]);
		if (typeof(Component).IsAssignableFrom(type))
			return Find(words[0]).GetComponent(type) ?? throw new Exception(words[0] + " has no " + type.Name);
		// Any other engine object, such as an asset, is made fresh with only its name set.
		if (typeof(UnityEngine.Object).IsAssignableFrom(type))
		{
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = words[0];
			return asset;
		}
		// Anything else converts from the first word in the invariant culture, so 2.5 is read the
		// same on every locale; extra words are ignored.
		return Convert.ChangeType(words[0], type, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The object, then each component's state: what its own classes declare in public.
	/// </summary>
	static void Show(GameObject gameObject)
	{
		Transform t = gameObject.transform;
		Console.WriteLine(gameObject.name + " active " + gameObject.activeSelf + " position " + t.position + " rotation " + t.eulerAngles + " scale " + t.localScale);
		foreach (Component part in Host.Components(gameObject).Skip(1))
			Console.WriteLine("  " + part.GetType().Name + " " + Fields(part));
	}

	static string Fields(object item)
	{
		// Public fields at every level; properties only when declared by a class derived from
		// Component, so data classes such as LVO show fields alone.
		var fields = item.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + " " + Format(f.GetValue(item)));
		var properties = item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.DeclaringType.IsSubclassOf(typeof(Component))).Select(p => p.Name + " " + Format(p.GetValue(item)));
		return string.Join(", ", fields.Concat(properties));
	}

	static string Format(object value)
	{
		if (value == null)
			return "null";
		if (value is IEnumerable && !(value is string))
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
		// Invariant culture keeps a float such as 2.5 as 2.5 rather than 2,5.
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
