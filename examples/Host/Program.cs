/*
 * Runs one game script from the console in place of the engine. Main checks the script name, opens
 * its scene, then reads commands line by line until input ends. Open builds the scene through
 * Scenes, takes a baseline snapshot, starts the scripts and prints what starting changed. Run
 * turns each command into engine input, a preference, a colour or a reflected call on the script.
 * After every command, Changes prints only the snapshot entries that differ, plus the levels, URLs
 * and quit asked for since the last print.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part for one screen of the game. It builds the script's scene,
/// starts it, then reads a player's clicks and keys from standard input, one a line, and after
/// each prints what changed.
/// </summary>
public static class Program
{
	const string Help = "commands: a public method of the script with its arguments (XNextGirl, XPowerUpCollected 2 XCoin), "
		+ "update SECONDS, key KEYCODE, button NAME, pref KEY VALUE, pick R G B (the colour picker), open SCRIPT";

	public static int Main(string[] args)
	{
		if (args.Length != 1 || !Scenes.Names.Contains(args[0]))
		{
			Console.WriteLine("usage: Host <Script>, one of: " + string.Join(", ", Scenes.Names));
			return 1;
		}
		// Script logs, including exceptions the engine catches in Awake, Start and Update, get a
		// log: prefix so they stand apart from changes.
		Engine.Log = line => Console.WriteLine("log: " + line);
		Console.WriteLine(Help);
		var script = Open(args[0]);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Words are split on spaces only, and runs of spaces give no empty words, so a blank
			// line is skipped without echo or print.
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			Console.WriteLine("> " + line.Trim());
			try
			{
				if (words[0] == "open" && words.Length == 2 && Scenes.Names.Contains(words[1]))
				{
					script = Open(words[1]);
					continue;
				}
				if (!Run(script, words))
					Console.WriteLine("unknown command: " + line.Trim());
			}
			catch (Exception e)
			{
				// Run invokes without wrapping, so the script's own exception type shows here and
				// the loop goes on.
				Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
			}
			// Printed after errors and unknown commands too, so changes made before an exception
			// still show.
			Changes.Print();
		}
		return 0;
	}

	static MonoBehaviour Open(string name)
	{
		var script = Scenes.Build(name);
		// Build unloads the old scene first; taking the baseline here keeps the old scene's
		// objects from being reported as destroyed and leaves the next print to what Awake and
		// Start changed.
		Changes.Take();
		Console.WriteLine("opened " + name);
		Engine.StartScene();
		Changes.Print();
		return script;
	}

	static bool Run(MonoBehaviour script, string[] words)
	{
		var rest = words.Skip(1).ToArray();
		switch (words[0])
		{
			case "update" when rest.Length == 1:
				// Engine.Run rounds to 0.02 s frames, so update 1 runs 50 frames; the number needs
				// a dot as its decimal mark.
				Engine.Run(float.Parse(rest[0], CultureInfo.InvariantCulture));
				return true;
			case "key" when rest.Length == 1 && Enum.TryParse(rest[0], out KeyCode key):
				Engine.HoldKey(key);
				Engine.Frame();
				return true;
			case "button" when rest.Length == 1:
				Engine.HoldButton(rest[0]);
				Engine.Frame();
				return true;
			case "pref" when rest.Length >= 2:
				// All words after the key form the value; a whole number is saved as an int,
				// anything else, 0.5 included, as a string.
				var value = string.Join(" ", rest.Skip(1));
				if (int.TryParse(value, out int number))
					PlayerPrefs.SetInt(rest[0], number);
				else
					PlayerPrefs.SetString(rest[0], value);
				return true;
			case "pick" when rest.Length == 3 && UnityEngine.Object.FindObjectOfType<ColorPicker>() is ColorPicker picker:
				var rgb = rest.Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
				picker.XSelectedColor = new Color(rgb[0], rgb[1], rgb[2]);
				return true;
		}
		// Only public methods declared on the script's own type count, so inherited ones such as
		// StartCoroutine can't be typed; the word count picks among overloads and the first match
		// wins.
		var method = script.GetType().GetMethods().FirstOrDefault(m => m.Name == words[0] && m.DeclaringType == script.GetType() && m.GetParameters().Length == rest.Length);
		if (method == null)
			return false;
		// With the invariant culture, 2 becomes an int parameter; a word that doesn't convert
		// throws, and Main prints it.
		var arguments = method.GetParameters().Select((p, i) => Convert.ChangeType(rest[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
		return true;
	}
}

/// <summary>
/// What the player would see change: objects turned on, off, created or destroyed, the public
/// fields of the scene's components, preferences, the skybox, the ads, and what was asked of the
/// application.
/// </summary>
static class Changes
{
	static Dictionary<string, string> last = new Dictionary<string, string>();

	public static void Take() => last = Snapshot();

	public static void Print()
	{
		var now = Snapshot();
		foreach (var (key, value) in now)
		{
			// A key new since the last snapshot has old null: a created object, or a value printed
			// without an arrow.
			last.TryGetValue(key, out var old);
			if (old == value)
				continue;
			if (key.StartsWith("object "))
				Console.WriteLine(key.Substring(7) + (old == null ? " created, " : " turned ") + value);
			else
				Console.WriteLine(key + ": " + (old == null ? "" : old + " -> ") + value);
		}
		// Only objects are reported gone; a field or pref key that vanishes prints nothing.
		foreach (var key in last.Keys.Where(k => k.StartsWith("object ") && !now.ContainsKey(k)))
			Console.WriteLine(key.Substring(7) + " destroyed");
		foreach (var level in Engine.LevelsAsked)
			Console.WriteLine("load level " + level);
		foreach (var url in Engine.UrlsOpened)
			Console.WriteLine("open URL " + url);
		if (Engine.QuitAsked)
			Console.WriteLine("quit");
		Engine.LevelsAsked.Clear();
		Engine.UrlsOpened.Clear();
		Engine.QuitAsked = false;
		last = now;
	}

	static Dictionary<string, string> Snapshot()
	{
		var values = new Dictionary<string, string>();
		foreach (var o in Engine.Objects)
		{
			values["object " + o.name] = o.activeSelf ? "on" : "off";
			foreach (var component in Engine.ComponentsOf(o))
			{
				// The script's own object is named after its type, so its fields read
				// XBuggyMenu.field rather than XBuggyMenu.XBuggyMenu.field.
				var name = component.GetType().Name == o.name ? o.name : o.name + "." + component.GetType().Name;
				foreach (var field in component.GetType().GetFields())
					values[name + "." + field.Name] = Show(field.GetValue(component));
			}
		}
		foreach (var (key, value) in Engine.Prefs)
			values["pref " + key] = Show(value);
		values["skybox"] = Show(RenderSettings.skybox);
		var ads = admob.Admob.Instance();
		foreach (var field in ads.GetType().GetFields())
			values["ads." + field.Name] = Show(field.GetValue(ads));
		return values;
	}

	static string Show(object value)
	{
		switch (value)
		{
			case null:
				return "none";
			// The overloaded == treats a destroyed object as null, so this case must come before
			// the type cases below.
			case UnityEngine.Object gone when gone == null:
				return "none";
			case GameObject o:
				return o.name;
			case Component c:
				return c.gameObject.name;
			case Material m:
				return m.name + " " + m.color;
			case string s:
				return "\"" + s.Replace("\n", "\\n") + "\"";
			case IFormattable f:
				// Numbers and enums print with the invariant culture, so 0.5 never reads 0,5.
				return f.ToString(null, CultureInfo.InvariantCulture);
			case ICollection items:
				return items.Count + " items";
			default:
				return value.ToString();
		}
	}
}
