// The console player, the stand-in for Unity's player and the program's start: it reads one move a line (see README).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Player
{
	public static void Main(string[] args)
	{
		// The save folder is resolved against the working directory, and the optional first
		// argument picks the starting level, 0 otherwise.
		Open(Path.GetFullPath("save"));
		Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while (!Ended && (line = Console.ReadLine()) != null) Do(line);
	}

	public static bool Ended { get { return PlayerLoop.quit; } }

	public static void Open(string dataPath)
	{
		// Reset runs before the build delegate is set, and PlayerPrefs.Open runs only after the
		// data folder has been created.
		PlayerLoop.Reset();
		PlayerLoop.build = Levels.Build;
		Application.persistentDataPath = dataPath;
		Directory.CreateDirectory(dataPath);
		PlayerPrefs.Open();
	}

	public static void Start(int level) { PlayerLoop.Load(level); }

	public static void Do(string line)
	{
		// Words are split on spaces and tabs with empty entries dropped, so a blank line does
		// nothing; a move with too few words throws when a missing word is indexed.
		string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0])
		{
			// Seconds become frames at 30 frames per second: "wait 0.5" runs 15 frames and "wait
			// 2" runs 60.
			case "wait": Frames((int)Math.Round(Number(w[1]) * 30)); break;
			// Every word after the method name is rejoined with single spaces and passed as an int
			// when it parses as one, otherwise as text. With no argument, null is sent.
			case "send": GameObject.Find(w[1]).SendMessage(w[2], w.Length > 3 ? Value(string.Join(" ", w, 3, w.Length - 3)) : null); break;
			// Without a frame count, a drag lasts 10 frames.
			case "drag": Drag(GameObject.Find(w[1]), Number(w[2]), Number(w[3]), w.Length > 4 ? int.Parse(w[4]) : 10); break;
			// The key name has to match a KeyCode member exactly; the key is held for the given
			// number of frames, 1 by default.
			case "key": Input.down = (KeyCode)Enum.Parse(typeof(KeyCode), w[1]); Frames(w.Length > 2 ? int.Parse(w[2]) : 1); break;
			case "add": Add(GameObject.Find(w[1]), w[2], w); break;
			case "show": Show(GameObject.Find(w[1])); break;
			default: Console.WriteLine("unknown move: " + line); break;
		}
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	static object Value(string text)
	{
		int number;
		return int.TryParse(text, out number) ? (object)number : text;
	}

	static void Frames(int count)
	{
		// Stops early once the loop reports quit.
		for (int i = 0; i < count && !Ended; i++) PlayerLoop.Frame();
	}

	static void Drag(GameObject target, float x, float y, int frames)
	{
		// The press starts at the target's own screen position. The pointer then jumps to the
		// destination and stays there while OnMouseDrag is sent before every frame, and the
		// release is followed by one more frame.
		Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
		Input.mouseDown = true;
		Touch(target, "OnMouseDown");
		Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0f));
		for (int i = 0; i < frames && !Ended; i++)
		{
			Touch(target, "OnMouseDrag");
			PlayerLoop.Frame();
		}
		Input.mouseUp = true;
		Touch(target, "OnMouseUp");
		Frames(1);
	}

	static void Touch(GameObject target, string message)
	{
		// Inactive objects get no mouse messages.
		if (target.activeInHierarchy) target.Message(message, null);
	}

	static void Add(GameObject target, string component, string[] w)
	{
		// Each following word is a field=value pair, so "add toy1 DragToy" adds the component with
		// no fields set.
		Component added = target.AddComponent(component);
		for (int i = 3; i < w.Length; i++)
		{
			string[] pair = w[i].Split('=');
			System.Reflection.FieldInfo field = added.GetType().GetField(pair[0]);
			field.SetValue(added, FieldValue(field.FieldType, pair[1]));
		}
	}

	static object FieldValue(Type type, string text)
	{
		// GameObject fields take the object with that name, and component fields take that
		// component from the named object through a generic GetComponent call. Anything else is
		// converted with the invariant culture, so "1.5" becomes a float using a dot separator.
		if (type == typeof(GameObject)) return GameObject.Find(text);
		if (typeof(Component).IsAssignableFrom(type)) return typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type).Invoke(GameObject.Find(text), null);
		return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}

	static void Show(GameObject o)
	{
		// Colour and text are printed only when the object has a sprite or a text mesh.
		tk2dSprite sprite = o.Peek<tk2dSprite>();
		tk2dTextMesh text = o.Peek<tk2dTextMesh>();
		Console.WriteLine(o.name + ": active " + o.activeSelf + ", tag " + o.tag + ", position " + o.transform.position
			+ ", rotation " + o.transform.eulerAngles + ", scale " + o.transform.localScale
			+ (sprite != null ? ", colour " + sprite.color : "") + (text != null ? ", text " + text.text : ""));
	}
}
