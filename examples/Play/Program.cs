// The host example: it plays the engine's part. It registers the scenes, loads the prefs file, starts at the loading
// scene, then reads commands, one a line, from the file given as argument or from standard input.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Treats "--prefs path" as the prefs file and any other argument as the command file, with the
	/// last one winning. For example, "a.txt --prefs p.json b.txt" gives prefs p.json and commands
	/// b.txt. A trailing "--prefs" with nothing after it becomes the command file name.
	/// </summary>
	public static int Main(string[] args)
	{
		string prefs = "prefs.json";
		string commands = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--prefs" && i + 1 < args.Length)
				prefs = args[++i];
			else
				commands = args[i];
		}
		// The host is reset, then the scenes are registered by name. The prefs file is loaded
		// before the first LoadScene call.
		EngineHost.Reset();
		Scenes.Register();
		EngineHost.LoadPrefs(prefs);
		EngineHost.LoadScene(Scenes.Loading);
		TextReader input = commands == null ? Console.In : new StreamReader(commands);
		string line;
		// The loop ends at end of input, or when a quit command makes Execute return false; the
		// exit code is 0 either way.
		while ((line = input.ReadLine()) != null)
			if (!Execute(line.Trim(), Console.Out))
				break;
		return 0;
	}

	// Runs one command; false once the game has quit.
	public static bool Execute(string line, TextWriter output)
	{
		if (line.Length == 0 || line.StartsWith("#"))
			return true;
		// RemoveEmptyEntries makes a run of spaces count as one separator, so "wait   0.5" is two
		// words.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "wait":
				EngineHost.Run(float.Parse(words[1]));
				break;
			case "press":
				Press(words[1], words.Length > 2 ? words[2] : null, output);
				break;
			case "show":
				Show(words[1], output);
				break;
			case "mouse":
				EngineHost.Mouse(words[1], float.Parse(words[2]), float.Parse(words[3]));
				break;
			case "load":
				EngineHost.LoadScene(words[1]);
				break;
			// Pause drops focus before pausing, and resume undoes the two steps in reverse order.
			case "pause":
				EngineHost.Focus(false);
				EngineHost.Pause(true);
				break;
			case "resume":
				EngineHost.Pause(false);
				EngineHost.Focus(true);
				break;
			case "quit":
				EngineHost.Quit();
				// Prefs are saved after the engine quits, and returning false stops the command
				// loop in Main.
				PlayerPrefs.Save();
				return false;
			default:
				// An unknown command is reported but still returns true, so the script goes on.
				output.WriteLine("unknown command: " + words[0]);
				break;
		}
		return true;
	}

	/// <summary>
	/// Resolves "Type.Member" and calls the first public method of that name whose parameter count
	/// matches: none without an argument, one with it. The argument text is converted by
	/// Convert.ChangeType to that parameter's type, so "press X.Buy 3" on Buy(int) passes 3. A
	/// returned IEnumerator is started as a coroutine.
	/// </summary>
	static void Press(string target, string arg, TextWriter output)
	{
		object instance;
		Type type;
		string member;
		if (target == "IAPpanel.FinishBuyIap")
		{
			output.WriteLine("IAPpanel.FinishBuyIap is the store's answer: buy with IAPpanel.BuyDiamond");
			return;
		}
		if (!Resolve(target, output, out type, out instance, out member))
			return;
		foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
		{
			ParameterInfo[] ps = m.GetParameters();
			if (m.Name != member || ps.Length != (arg == null ? 0 : 1))
				continue;
			object[] values = arg == null ? new object[0] : new object[] { Convert.ChangeType(arg, ps[0].ParameterType) };
			try
			{
				object result = m.Invoke(m.IsStatic ? null : instance, values);
				// A coroutine can start only when the found instance is a MonoBehaviour; otherwise
				// the returned enumerator is dropped.
				if (result is IEnumerator routine && instance is MonoBehaviour b)
					b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				// Only errors thrown inside the called method are caught here; the argument
				// conversion above runs outside this try.
				output.WriteLine(target + " failed: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return;
		}
		output.WriteLine("unknown method: " + target);
	}

	/// <summary>
	/// Looks for a field first, and for a property only when no field matches, public or not.
	/// Static members are read with no instance.
	/// </summary>
	static void Show(string target, TextWriter output)
	{
		object instance;
		Type type;
		string member;
		if (!Resolve(target, output, out type, out instance, out member))
			return;
		const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		FieldInfo f = type.GetField(member, flags);
		PropertyInfo p = f == null ? type.GetProperty(member, flags) : null;
		if (f == null && p == null)
		{
			output.WriteLine("unknown member: " + target);
			return;
		}
		object value = f != null ? f.GetValue(f.IsStatic ? null : instance) : p.GetValue(p.GetMethod.IsStatic ? null : instance);
		output.WriteLine(target + " = " + Format(value));
	}

	/// <summary>
	/// Splits at the last dot, so "A.B.C" looks up type "A.B" and member "C" in the assembly that
	/// holds GameController. For Unity object types, the instance is the first live one found. The
	/// lookup fails only when the member is an instance member and no instance exists, so static
	/// members work with a null instance.
	/// </summary>
	static bool Resolve(string target, TextWriter output, out Type type, out object instance, out string member)
	{
		instance = null;
		member = null;
		int dot = target.LastIndexOf('.');
		type = dot < 0 ? null : typeof(GameController).Assembly.GetType(target.Substring(0, dot));
		if (type == null)
		{
			output.WriteLine("unknown type: " + (dot < 0 ? target : target.Substring(0, dot)));
			return false;
		}
		member = target.Substring(dot + 1);
		if (typeof(UnityEngine.Object).IsAssignableFrom(type))
			instance = UnityEngine.Object.FindObjectOfType(type);
		if (instance == null && HasInstanceMember(type, member))
		{
			output.WriteLine("no active " + type.Name);
			return false;
		}
		return true;
	}

	static bool HasInstanceMember(Type type, string member)
	{
		// Any member kind counts, so a field, a property or a method of that name each need a live
		// instance.
		return type.GetMember(member, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Length > 0;
	}

	/// <summary>
	/// Checks run in order and the first match wins. A destroyed Unity object compares equal to
	/// null and prints "null". Floats, doubles and slider values use round-trip "R" format. Lists
	/// are formatted item by item and joined with spaces, so a list of 1.5 and 2.0 prints "1.5 2".
	/// </summary>
	public static string Format(object value)
	{
		if (value == null || value is UnityEngine.Object o && o == null)
			return "null";
		if (value is Transform tr)
			return tr.position.ToString();
		if (value is Text t)
			return t.text;
		if (value is GameObject g)
			return g.activeSelf ? "active" : "inactive";
		if (value is Button b)
			return b.interactable ? "interactable" : "not interactable";
		if (value is Slider s)
			return s.value.ToString("R");
		if (value is double d)
			return d.ToString("R");
		if (value is float fl)
			return fl.ToString("R");
		if (value is IList list && !(value is string))
		{
			string[] items = new string[list.Count];
			for (int i = 0; i < list.Count; i++)
				items[i] = Format(list[i]);
			return string.Join(" ", items);
		}
		return value.ToString();
	}
}
