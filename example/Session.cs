/*
 * Turns typed lines into engine calls. Execute splits each line into words, picks the action from
 * the first word, and runs a frame after several actions so scripts see the change. Touches begun
 * by press stay on a stack until release ends them all. Engine log lines are echoed once each per
 * scene, using a set that is cleared when the loaded scene name changes. Named, ScreenPoint and
 * Format are the shared helpers for finding objects, placing them on screen and printing values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the scenes from typed commands, one a line, as a phone and a player would: frames,
/// touches, axes, collisions and messages, and listings of what there is to see.
/// </summary>
public class Session
{
	/// <summary>
	/// The invariant culture makes numbers parse and print with a dot whatever the machine's
	/// locale.
	/// </summary>
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
	readonly TextWriter output;
	readonly HashSet<string> printed = new HashSet<string>();
	/// <summary>
	/// Holds the fingers from press in order; move acts on the newest only.
	/// </summary>
	readonly Stack<int> fingers = new Stack<int>();
	string scene;

	public Session(TextWriter output)
	{
		this.output = output;
		// The scene check runs when a line arrives, so the first line after a scene change clears
		// the set. A message logged every frame prints once per scene.
		Engine.Logged += line =>
		{
			if (scene != Application.loadedLevelName)
			{
				scene = Application.loadedLevelName;
				printed.Clear();
			}
			if (printed.Add(line))
				output.WriteLine("log: " + line);
		};
	}

	public void Execute(string line)
	{
		// Blank lines and lines starting with # are skipped without an echo.
		line = line.Trim();
		if (line.Length == 0 || line.StartsWith("#"))
			return;
		output.WriteLine("> " + line);
		// Repeated spaces are dropped; arg is null when only the command word is given.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string arg = words.Length > 1 ? words[1] : null;
		try
		{
			switch (words[0])
			{
				// The frame after Load runs Start, Update and OnGUI, so screen shows the new scene
				// at once.
				case "load": Engine.Load(words[1]); Engine.Frame(); break;
				// wait 0.5 runs Math.Round(0.5 * 60) = 30 frames.
				case "wait": Engine.Run(Number(arg)); break;
				case "tap": Touch(words, p => Engine.Tap(p.x, p.y)); break;
				// The touch is added before the frame, so that frame sees it begin; it stays held
				// until release.
				case "press": Touch(words, p => { fingers.Push(Engine.BeginTouch(p.x, p.y)); Engine.Frame(); }); break;
				// Peek on an empty stack throws InvalidOperationException, which the catch reports
				// as a usage line.
				case "move": Engine.MoveTouch(fingers.Peek(), Number(arg), Number(words[2])); Engine.Frame(); break;
				case "release":
					// The fingers end newest first, then one frame lets scripts see them Ended
					// before input drops them.
					while (fingers.Count > 0)
						Engine.EndTouch(fingers.Pop());
					Engine.Frame();
					break;
				// No frame runs here; GetAxis returns the value until it is set again.
				case "axis": Engine.SetAxis(arg, Number(words[2])); break;
				case "rpm":
					// Every wheel in the scene gets the same rpm.
					foreach (var wheel in Engine.Objects.SelectMany(o => o.GetComponents<WheelCollider>()))
						wheel.rpm = Number(arg);
					break;
				// The first object is always the one named truck; both objects receive
				// OnCollisionEnter.
				case "hit": Engine.Collide(Named("truck"), Named(arg)); Engine.Frame(); break;
				case "send": Named(arg).SendMessage(words[2]); break;
				case "get": Get(arg); break;
				case "show": Show(Named(arg)); break;
				case "prefs":
					foreach (var p in Engine.Prefs)
						output.WriteLine(p.Key + " = " + Format(p.Value));
					break;
				case "screen": Screen(); break;
				default: output.WriteLine("unknown command: " + words[0]); break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is InvalidOperationException || e is FormatException || e is ArgumentException)
		{
			// ArgumentException messages, including those from Named and Get, print as they are;
			// the other caught kinds print a usage line.
			output.WriteLine(e is ArgumentException ? e.Message : "usage: see README for " + words[0]);
		}
	}

	static float Number(string s) => float.Parse(s, Inv);

	/// <summary>The object of that name, active or not; an active one first.</summary>
	static GameObject Named(string name) =>
		Engine.Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault()
		?? throw new ArgumentException("no object named " + name + " in scene " + Application.loadedLevelName);

	void Touch(string[] words, Action<Vector2> touch)
	{
		// Two numbers after the command are pixel coordinates; a single word names an object,
		// whose screen point is used.
		if (words.Length > 2)
		{
			touch(new Vector2(Number(words[1]), Number(words[2])));
			return;
		}
		Vector2? p = ScreenPoint(Named(words[1]));
		if (p == null)
			output.WriteLine(words[1] + " is not on screen");
		else
			touch(p.Value);
	}

	/// <summary>The centre of a shown GUITexture, or where the main camera sees the object; null when not on screen.</summary>
	public static Vector2? ScreenPoint(GameObject o)
	{
		Vector3 p;
		if (!o.activeInHierarchy)
			return null;
		// A GUITexture is checked before any camera, and its centre gets z = 1 so the test below
		// treats it as in front. At 1280x800, accel's centre is (1190.4, 104).
		if (o.guiTexture != null)
		{
			Rect r = o.guiTexture.GetScreenRect();
			if (!o.guiTexture.enabled)
				return null;
			p = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 1);
		}
		else if (Camera.main)
			p = Camera.main.WorldToScreenPoint(o.transform.position);
		else
			return null;
		// p.z > 0 rejects points behind the camera, and x and y must fall inside the screen,
		// measured from the bottom left.
		bool inside = p.z > 0 && p.x >= 0 && p.x < UnityEngine.Screen.width && p.y >= 0 && p.y < UnityEngine.Screen.height;
		return inside ? new Vector2(p.x, p.y) : (Vector2?)null;
	}

	void Get(string name)
	{
		// The name is Class.member, split at the last dot. Without a dot, Substring(0, -1) throws
		// ArgumentOutOfRangeException, whose message is printed.
		int dot = name.LastIndexOf('.');
		// Types match by simple name across three assemblies, and the first match wins.
		var type = new[] { typeof(MenuManager).Assembly, typeof(Engine).Assembly, typeof(iTween).Assembly }
			.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == name.Substring(0, dot))
			?? throw new ArgumentException("no class " + name.Substring(0, dot));
		// Only static members are read, public or not, and a field is tried before a property.
		const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		string member = name.Substring(dot + 1);
		object value = type.GetField(member, flags) is FieldInfo f ? f.GetValue(null)
			: type.GetProperty(member, flags) is PropertyInfo p ? p.GetValue(null)
			: throw new ArgumentException("no static " + member + " in " + type.Name);
		output.WriteLine(name + " = " + Format(value));
	}

	void Show(GameObject o)
	{
		output.WriteLine(o.name + (o.activeInHierarchy ? " active" : " inactive") + " at " + o.transform.position);
		foreach (var c in o.GetComponents<Component>().Where(c => !(c is Transform)))
		{
			var values = new List<string>();
			// The walk stops at Component or MonoBehaviour, so only members declared from there
			// down are listed, and indexers are skipped.
			for (var t = c.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
				values.AddRange(t.GetFields(flags).Select(f => f.Name + " " + Format(f.GetValue(c))));
				values.AddRange(t.GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0)
					.Select(p => p.Name + " " + Format(p.GetValue(c))));
			}
			// The screen rect comes from a method, so it is added by hand.
			if (c is GUITexture g)
				values.Add("screen rect " + g.GetScreenRect());
			output.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
		}
	}

	void Screen()
	{
		output.WriteLine("scene " + Application.loadedLevelName);
		var shown = Engine.Objects.Where(o => o.activeInHierarchy).ToArray();
		foreach (var g in shown.Select(o => o.guiTexture).Where(g => g != null && g.enabled))
		{
			Rect r = g.GetScreenRect();
			// The test keeps partly visible textures but drops zero-size ones, such as the fields
			// FillGuiTextures fills.
			if (r.width > 0 && r.height > 0 && r.xMax > 0 && r.x < UnityEngine.Screen.width && r.yMax > 0 && r.y < UnityEngine.Screen.height)
				output.WriteLine("  " + g.name + " " + r + " " + Format(g.texture));
		}
		foreach (var o in shown)
			foreach (var text in new[] { o.GetComponent<TextMesh>()?.text, o.guiText?.text }.Where(t => t != null))
				output.WriteLine("  " + o.name + " \"" + text + "\"");
		foreach (var drawn in Engine.Drawn)
			output.WriteLine("  gui " + drawn);
	}

	static string Format(object value)
	{
		// Case order matters: a Material prints its offset instead of its name, and string comes
		// before IEnumerable so it is not listed as characters. Floats keep up to three decimals,
		// so 0.1234 prints as 0.123.
		switch (value)
		{
			case null: return "null";
			case Material m: return "offset " + m.mainTextureOffset;
			case UnityEngine.Object o: return o.name;
			case string s: return s;
			case IEnumerable list: return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
			case float f: return f.ToString("0.###", Inv);
			case IFormattable x: return x.ToString(null, Inv);
			default: return value.ToString();
		}
	}
}
