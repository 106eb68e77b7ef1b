// The start: does the Unity player's part. Builds the scenes in code, runs the frame loop and reads typed commands
// from standard input, one a line ('#' starts a comment).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		for (int i = 0; i < args.Length; i++)
		{
			// --platform takes the next argument as a RuntimePlatform name; any other argument is
			// ignored.
			if (args[i] == "--platform")
				Scenes.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[++i]);
			else if (args[i] == "--demo")
				Scenes.demo = true;
			else if (args[i] == "--widget")
				Scenes.widget = true;
		}
		// Engine messages are stamped with game time in the invariant culture, for example
		// "[12.50] text".
		Engine.output = line => Console.WriteLine("[" + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + "] " + line);
		Scenes.Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			int comment = line.IndexOf('#');
			// Text from the first '#' on is dropped, so "wait 2 # settle" runs as "wait 2". Blank
			// lines get no echo.
			string command = (comment >= 0 ? line.Substring(0, comment) : line).Trim();
			if (command.Length == 0)
				continue;
			Console.WriteLine("> " + command);
			// Any failure, such as an unknown verb or a missing or unparsable argument, prints "?
			// " and its message, and reading goes on.
			try
			{
				Perform(command);
			}
			catch (Exception e)
			{
				Console.WriteLine("? " + e.Message);
			}
		}
		return 0;
	}

	static void Perform(string command)
	{
		// Only the first space splits off the verb, so rest keeps inner spaces for button texts
		// and object names.
		string[] words = command.Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : string.Empty;
		string[] parts = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "wait":
				Engine.Run(Number(parts[0]));
				break;
			case "look":
				Look();
				break;
			case "click":
				// The text must equal the button's exactly, as the last frame drew it.
				if (!Engine.screen.Any(item => item.kind == "button" && item.text == rest))
					throw new ArgumentException("no button " + rest);
				Input.Click(rest);
				Engine.Frame();
				break;
			case "type":
				// rest begins with parts[0], so cutting its length leaves the text: "type 2 hello
				// world" gives 2 and "hello world".
				Input.Type(int.Parse(parts[0]), rest.Substring(parts[0].Length).Trim());
				Engine.Frame();
				break;
			case "mouse":
				// This moves the pointer without running a frame; the next command sees the new
				// position.
				Input.SetMouse(Number(parts[0]), Number(parts[1]));
				break;
			case "aim":
				// Picks the first object, in SceneObjects order, whose name starts with rest,
				// ignoring case.
				GameObject target = Engine.SceneObjects.FirstOrDefault(go => go.name.StartsWith(rest, StringComparison.OrdinalIgnoreCase))
					?? throw new ArgumentException("no object named " + rest);
				Vector3 point = Camera.main.WorldToScreenPoint(target.transform.position);
				Input.SetMouse(point.x, point.y);
				Console.WriteLine("mouse at " + (int)point.x + "," + (int)point.y);
				break;
			case "press":
				Input.PressMouse(int.Parse(parts[0]));
				Engine.Frame();
				break;
			case "key":
				Input.Key(parts[0], parts.Length > 1 ? Number(parts[1]) : 0f);
				Engine.Frame();
				break;
			case "load":
				Application.LoadLevel(rest);
				Engine.Frame();
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				throw new ArgumentException("unknown command " + words[0]);
		}
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same on a locale that uses decimal commas.
	/// </summary>
	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>Prints the screen's items, then the scene's objects with tag, position and screen point: the roots, and
	/// the bodies that the game parents to their spawners (turrets, their rockets, pickups).</summary>
	static void Look()
	{
		Console.WriteLine("scene " + Engine.CurrentScene + ", time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
		foreach (ScreenItem item in Engine.screen)
			Console.WriteLine("  " + item.kind + " \"" + item.text.Replace("\n", "\\n") + "\" at " + item.x + "," + item.y);
		Camera camera = Camera.main;
		// Lists roots, and children that carry a Rigidbody.
		foreach (GameObject go in Engine.SceneObjects.Where(go => go.transform.parent == null || go.rigidbody))
		{
			string seen = string.Empty;
			if (camera)
			{
				Vector3 point = camera.WorldToScreenPoint(go.transform.position);
				// z is the depth in front of the camera; at zero or less the object is behind it,
				// so no screen point is printed.
				if (point.z > 0f)
					seen = " screen " + (int)point.x + "," + (int)point.y;
			}
			Console.WriteLine("  object " + go.name + " [" + go.tag + "] at " + go.transform.position + seen);
		}
	}
}
