// The start: loads a scene, then runs frames as standard input asks (see README.md).
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The first argument not starting with "--" names the scene, "menu" when there is none; an unknown
/// name makes Scenes.Load throw, and the program prints the message and exits with code 2.
/// </summary>
public static class Program
{
	public static int Main(string[] _args)
	{
		globals.s_debug = _args.Contains("--debug");
		try
		{
			Scenes.Load(_args.FirstOrDefault(a => !a.StartsWith("--")) ?? "menu");
		}
		catch (ArgumentException e)
		{
			Console.Error.WriteLine(e.Message);
			return 2;
		}
		string line;
		// Reading stops on Player.quit, at the end of input or on "quit".
		while (!Player.quit && (line = Console.ReadLine()) != null)
		{
			// The verb and everything after it: "tap 10 20" gives the verb "tap" and the rest "10
			// 20".
			string[] words = line.Trim().Split(' ', 2);
			string rest = words.Length > 1 ? words[1] : string.Empty;
			switch (words[0])
			{
				case "": break;
				case "screen": foreach (Drawn control in Player.screen) Console.WriteLine(control); break;
				case "scene": foreach (GameObject go in Player.objects.Where(o => o.transform.parent == null)) Print(go.transform, ""); break;
				case "click": if (!Player.Click(rest)) Console.WriteLine("no enabled control \"" + rest + "\""); break;
				case "tap":
					// The rest holds X then Y, split on single spaces.
					float[] point = rest.Split(' ').Select(float.Parse).ToArray();
					Player.Tap(point[0], point[1]);
					break;
				case "key":
					if (Enum.TryParse(rest, out KeyCode key)) Player.Press(key); else Console.WriteLine("no key " + rest);
					break;
				case "wait": Player.Run(float.Parse(rest)); break;
				case "quit": return 0;
				default: Console.WriteLine("commands: screen, scene, click TEXT, tap X Y, key NAME, wait SECONDS, quit"); break;
			}
		}
		return 0;
	}

	static void Print(Transform _transform, string _indent)
	{
		Console.WriteLine(_indent + _transform.gameObject.name + " " + _transform.localPosition);
		// Each level scans all of Player.objects for children of this transform, indenting two
		// spaces more.
		foreach (GameObject child in Player.objects.Where(o => o.transform.parent == _transform)) Print(child.transform, _indent + "  ");
	}
}
