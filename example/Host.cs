// The host: the Unity player loading the levels, and the touch screen, NGUI's clicks and the
// physics engine's trigger and collision messages, each given as one command.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Host
{
	public static void Start()
	{
		// Level loads are handed to Scenes.Load, which builds each level's objects in code; the
		// hook has to be in place before level 0 is loaded on the next line.
		Application.loader = Scenes.Load;
		PlayerLoop.Load(0);
	}

	// One command, then one frame (frames N and key K N run N; show runs none).
	public static void Run(string line)
	{
		List<string> a = new List<string>();
		// Splits the line into words, a double-quoted run counting as one word without its quotes:
		// send "Hole 1" OnTriggerEnter Beige gives send, Hole 1, OnTriggerEnter and Beige.
		foreach (Match m in Regex.Matches(line, "\"([^\"]*)\"|(\\S+)")) a.Add(m.Groups[1].Success ? m.Groups[1].Value : m.Value);
		// Blank lines and lines starting with # are skipped without running a frame.
		if (a.Count == 0 || a[0].StartsWith("#")) return;
		int frames = 1;
		// Only an active scene object is found, so a command that needs one fails in Need when the
		// named object is inactive or absent.
		GameObject target = a.Count > 1 ? GameObject.Find(a[1]) : null;
		switch (a[0])
		{
			case "level": Application.LoadLevel(int.Parse(a[1])); break;
			case "click": Need(target, a[1]).SendMessage("OnClick"); break;
			case "label": Need(target, a[1]).GetComponent<UILabel>().text = a[2]; break;
			case "slider": Need(target, a[1]).GetComponent<UISlider>().sliderValue = Number(a[2]); break;
			// The optional fourth word is the finger count, 1 when left out.
			case "touch": Touch().Touch(Point(a), a.Count > 3 ? int.Parse(a[3]) : 1); break;
			case "move": Touch().Move(Point(a)); break;
			case "up": Touch().Up(); break;
			case "cancel": Touch().Cancel(); break;
			case "key":
				// The key is held for as many frames as are run after it, so key g 3 holds g
				// through three frames.
				frames = a.Count > 2 ? int.Parse(a[2]) : 1;
				Input.Hold(a[1], frames);
				break;
			case "frames": frames = int.Parse(a[1]); break;
			case "send":
				// The optional fourth word names the other body. A message starting with
				// OnCollision gets a Collision wrapping it, whose object is null when none is
				// named; any other message gets that object's Collider, or null. For example, send
				// Pocket OnTriggerEnter Beige calls OnTriggerEnter on Pocket's scripts with
				// Beige's Collider.
				GameObject other = a.Count > 3 ? Need(GameObject.Find(a[3]), a[3]) : null;
				object arg = a[2].StartsWith("OnCollision") ? new Collision(other) : other == null ? null : (object)other.GetComponent<Collider>();
				Need(target, a[1]).SendMessage(a[2], arg);
				break;
			case "show":
				if (a.Count > 1) Show(Need(target, a[1]));
				else Show();
				// show only prints, and it returns before the frame loop, so it never advances the
				// game.
				return;
			default: throw new ArgumentException("unknown command: " + a[0]);
		}
		// Runs the frames this command chose: 1 by default, N for frames N or key K N, and none
		// for frames 0.
		for (int i = 0; i < frames; i++) PlayerLoop.Frame();
	}

	static GameObject Need(GameObject go, string name)
	{
		if (go == null) throw new ArgumentException("no active object " + name);
		return go;
	}

	/// <summary>
	/// Invariant culture, so 0.5 parses the same whatever the machine's locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static EasyTouch Touch()
	{
		// Every touch command goes through the active object named EasyTouch, which only the game
		// levels build.
		GameObject go = GameObject.Find("EasyTouch");
		if (go == null) throw new ArgumentException("no touch screen in this level");
		return go.GetComponent<EasyTouch>();
	}

	// A screen point given as X Y, or the screen point of a named object.
	static Vector2 Point(List<string> a)
	{
		float x;
		// A first word that parses as a number is X, and the next word must then be Y; otherwise
		// the first word names an object whose position is projected through the main camera, and
		// the depth is dropped.
		if (float.TryParse(a[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return new Vector2(x, Number(a[2]));
		Vector3 p = Camera.main.WorldToScreenPoint(Need(GameObject.Find(a[1]), a[1]).transform.position);
		return new Vector2(p.x, p.y);
	}

	static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevel);
		foreach (GameObject go in PlayerLoop.objects)
		{
			// Inactive objects are left out of the listing.
			if (!go.active) continue;
			UILabel label = go.GetComponent<UILabel>();
			Rigidbody rb = go.rigidbody;
			// Velocity is added only when it differs from zero by more than Vector3's tolerance,
			// so a body at rest prints just its name, position and any label text.
			Console.WriteLine("  " + go.name + " " + go.transform.position + (label != null ? " \"" + label.text + "\"" : "")
				+ (rb != null && rb.velocity != Vector3.zero ? " moving " + rb.velocity : ""));
		}
	}

	static void Show(GameObject go)
	{
		Console.WriteLine(go.name + " at " + go.transform.position + " rotation " + go.transform.rotation);
		foreach (Component c in go.GetComponents(typeof(Component)))
		{
			// The Transform is skipped because position and rotation are already on the header
			// line.
			if (c is Transform) continue;
			List<string> fields = new List<string>();
			// Only public instance fields are listed; properties and private fields are not.
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				fields.Add(f.Name + "=" + Text(f.GetValue(c)));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields));
		}
	}

	static string Text(object value)
	{
		if (value == null) return "null";
		Vectrosity.VectorLine line = value as Vectrosity.VectorLine;
		// A VectorLine prints as its 3D points and its width rather than as its type name.
		if (line != null) return "line " + Text(line.points3) + " width " + line.lineWidth;
		Array array = value as Array;
		// A component prints as its GameObject, whose ToString is its name; every other value
		// formats with invariant culture.
		if (array == null) return Convert.ToString(value is Component ? ((Component)value).gameObject : value, CultureInfo.InvariantCulture);
		List<string> items = new List<string>();
		// Arrays recurse, so nested arrays print as nested brackets, for example [(0.00, 0.00,
		// 0.00) (1.00, 0.00, 0.00)].
		foreach (object item in array) items.Add(Text(item));
		return "[" + string.Join(" ", items) + "]";
	}
}
