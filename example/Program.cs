// The console program: the host's part. It builds the level, runs the frames, takes the player's
// typed commands and shows what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Reads one command per console line. Each command may change input or objects, then returns how
/// many frames to run.
/// </summary>
static class Program
{
	/// <summary>
	/// Press and hold accept only these button names.
	/// </summary>
	static readonly string[] buttons = { "Fire1", "Fire2", "Interact", "Esc", "Sprint", "GUI", "Shortkey1", "Shortkey2", "Shortkey3" };

	static void Main(string[] args)
	{
		// Invariant culture makes float.Parse read "0.5" with a dot, whatever the machine's
		// settings.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Levels.Register();
		Engine.Load(args.Length > 0 ? args[0] : "Pacific_Island_v5.0");
		// One frame runs before the first command, so each component's Start has run and the first
		// OnGUI has been recorded.
		Frames(1);
		string line;
		// The loop ends on Application.Quit, at the end of input, or on the word quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				if (words.Length > 0)
					Frames(Run(words));
			} catch (Exception) {
				// A missing word or an unreadable number throws; the line is echoed as usage and
				// no frames run.
				Console.WriteLine("usage: " + line);
			}
			// Cleared after each command's frames. A press is therefore seen by GetButtonDown for
			// only the one frame that press runs, while a hold stays until release.
			Input.down.Clear();
		}
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame();
	}

	// Does the command and gives the number of frames to run after it.
	static int Run(string[] w)
	{
		switch (w[0]) {
		case "wait":
			// Seconds become frames at 0.02 s each, so "wait 1" runs 50 frames. A negative time
			// gives a negative count, which runs none.
			return (int)Math.Round(float.Parse(w[1]) / Time.deltaTime);
		case "press":
		case "hold":
			if (!buttons.Contains(w[1]))
				Console.WriteLine("no button " + w[1]);
			else
				(w[0] == "press" ? Input.down : Input.held).Add(w[1]);
			return 1;
		case "release":
			Input.held.Remove(w[1]);
			return 1;
		case "axis":
			// Values outside -1 to 1 are clamped: "axis Vertical 3" stores 1.
			if (w[1] == "Horizontal" || w[1] == "Vertical")
				Input.axes[w[1]] = Math.Clamp(float.Parse(w[2]), -1f, 1f);
			else
				Console.WriteLine("no axis " + w[1]);
			return 1;
		case "click":
			// Only buttons that the last frame's OnGUI drew count, including disabled ones.
			// GUI.clicked is set for one frame, in which Button returns true only if GUI is
			// enabled and the texture name matches. One more frame runs afterwards.
			if (!GUI.calls.Contains("button " + w[1]) && !GUI.calls.Contains("button " + w[1] + " (disabled)")) {
				Console.WriteLine("no button " + w[1] + " on screen");
				return 1;
			}
			GUI.clicked = w[1];
			Frames(1);
			GUI.clicked = null;
			return 1;
		case "look":
			GameObject target = Find(w[1]);
			if (target != null)
				Camera.main.transform.LookAt(target.transform);
			return 1;
		case "move":
			Find("Player").transform.position += new Vector3(float.Parse(w[1]), float.Parse(w[2]), float.Parse(w[3]));
			return 1;
		case "ground":
			CharacterController controller = Find("Player").GetComponent<CharacterController>();
			// "none" clears the ground. An unknown name prints "no object" and keeps the old
			// ground.
			controller.ground = w[1] == "none" ? null : Find(w[1]) ?? controller.ground;
			return 1;
		case "enter":
		case "exit":
			Meet(w, w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", g => g.GetComponent<Collider>());
			return 1;
		case "hit":
			float speed = float.Parse(w[3]);
			// Both objects get the same speed as the z of relativeVelocity.
			Meet(w, "OnCollisionEnter", g => new Collision { gameObject = g, relativeVelocity = new Vector3(0f, 0f, speed) });
			return 1;
		case "send":
			// Words after the message name are joined into one string argument; with none, the
			// argument is null.
			Find(w[1])?.transform.SendMessage(w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null);
			return 1;
		case "show":
			Show();
			// Runs no frame, so what is listed comes from the last frame run.
			return 0;
		case "inspect":
			Inspect(Find(w[1]));
			return 0;
		}
		Console.WriteLine("no command " + w[0]);
		return 0;
	}

	static GameObject Find(string name)
	{
		GameObject g = GameObject.Find(name);
		if (g == null)
			Console.WriteLine("no object " + name);
		return g;
	}

	// A meets B: each is told of the other.
	static void Meet(string[] w, string message, Func<GameObject, object> other)
	{
		GameObject a = Find(w[1]), b = Find(w[2]);
		if (a != null && b != null) {
			Engine.Send(a, message, other(b));
			Engine.Send(b, message, other(a));
		}
	}

	/// <summary>
	/// Lists the last frame's GUI calls, then every level object with non-empty GUIText text or an
	/// enabled GUITexture.
	/// </summary>
	static void Show()
	{
		foreach (string call in GUI.calls)
			Console.WriteLine(call);
		foreach (GameObject g in Engine.level) {
			GUIText text = g.GetComponent<GUIText>();
			if (text != null && text.text != "")
				Console.WriteLine("text " + g.name + ": " + text.text);
			if (g.GetComponent<GUITexture>()?.enabled == true)
				Console.WriteLine("guitexture " + g.name);
		}
	}

	/// <summary>
	/// Prints public instance fields and the component's own public properties, skipping
	/// Transform's properties, and the enabled flag for Behaviours.
	/// </summary>
	static void Inspect(GameObject g)
	{
		if (g == null)
			return;
		Console.WriteLine(g.name + " " + g.transform.position);
		foreach (Component c in g.components) {
			string type = c.GetType().Name;
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				Field(type + "." + f.Name, f.GetValue(c));
			foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				if (!(c is Transform))
					Field(type + "." + p.Name, p.GetValue(c));
			if (c is Behaviour b)
				Console.WriteLine(type + ".enabled = " + b.enabled);
		}
	}

	// Objects by name, arrays as lists; a plain class or an asset with fields, field by field.
	static void Field(string label, object value)
	{
		FieldInfo[] fields = value?.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
		if (value == null || value is Component || value is GameObject || value is string || value is Array || value.GetType().IsValueType || fields.Length == 0)
			Console.WriteLine(label + " = " + Format(value));
		else
			foreach (FieldInfo f in fields)
				Field(label + "." + f.Name, f.GetValue(value));
	}

	/// <summary>
	/// Arrays are formatted element by element, nested arrays included.
	/// </summary>
	static string Format(object value)
	{
		if (value is Array array)
			return "[" + string.Join(", ", array.Cast<object>().Select(Format)) + "]";
		return value == null ? "null" : value.ToString();
	}
}
