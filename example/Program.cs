// The start: does the engine player's part. It opens level 0, reads one command a line and prints,
// after each, what happened, what was drawn and the state (README.md lists them).
using System;
using UnityEngine;

/// <summary>
/// Turns one command per line into Engine calls and, after each, prints the collected log lines,
/// then any screen or state line that changed.
/// </summary>
static class Program
{
	/// <summary>
	/// The last screen and state lines printed; Show compares against them so that an unchanged
	/// line is not printed again.
	/// </summary>
	static string shownScreen, shownState;

	static int Main(string[] args)
	{
		var spawner = args.Length > 0 ? args[0] : "TEXT_body";
		if (Array.IndexOf(new[] { "TEXT_body", "Body", "Body__2" }, spawner) < 0)
		{
			Console.Error.WriteLine("usage: example [TEXT_body|Body|Body__2]");
			return 1;
		}
		// The lambda keeps the spawner, so any level loaded later through Application.LoadLevel is
		// built with it too.
		Engine.BuildLevel = level => Levels.Build(level, spawner);
		Engine.Open(0);
		Report();
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected)
				Console.WriteLine("> " + line);
			var words = line.Trim().Split(' ', 2);
			var argument = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "wait":
					// Waits count unscaled frames of 0.02 s: 'wait 1' runs 50 Steps whatever the
					// timeScale, and stops early once Quit is set.
					for (var frames = Math.Round(double.Parse(argument) / Engine.Frame); frames > 0 && !Engine.Quit; frames--)
						Engine.Step();
					break;
				case "key":
					Engine.Key(argument);
					break;
				case "touch":
					Engine.Touch();
					break;
				case "tilt":
					Engine.Tilt(float.Parse(argument));
					break;
				case "click":
					Engine.Click(argument);
					break;
				case "hit":
					Hit(argument);
					break;
				case "leave":
					Engine.Leave();
					break;
				case "":
					break;
				default:
					Console.WriteLine("unknown command: " + line);
					break;
			}
			Report();
		}
		return 0;
	}

	/// <summary>The Player (in level 0 the menu) meets the scene's active object tagged so, else a new one.</summary>
	static void Hit(string tag)
	{
		var self = GameObject.Find("Player") ?? GameObject.Find("__menu");
		var other = GameObject.FindGameObjectWithTag(tag);
		if (other == null)
		{
			other = new GameObject(tag) { tag = tag };
			other.AddComponent<Collider>();
		}
		// Only platforms make a lasting contact that Leave ends; every other tag is a one-time
		// trigger sent both ways.
		if (tag == "platforms")
			Engine.Contact(self, other);
		else
			Engine.Trigger(self, other);
	}

	static void Report()
	{
		var log = Engine.Log;
		for (int i = 0, count; i < log.Count; i += count)
		{
			// Counts the run of identical lines from i, so two equal 'spawn platformPrefabs4'
			// lines print once with ' (x2)'.
			for (count = 1; i + count < log.Count && log[i + count] == log[i]; count++)
			{
			}
			Console.WriteLine(count > 1 ? log[i] + " (x" + count + ")" : log[i]);
		}
		log.Clear();
		Show(ref shownScreen, "screen: " + string.Join(" | ", Engine.Drawn));
		var state = $"state: time {Engine.Clock:0.###} timeScale {Time.timeScale:0.####} gravity {Format(Physics.gravity)}";
		var player = GameObject.Find("Player");
		if (player != null)
			state += $" player {Format(player.transform.position)} velocity {Format(player.GetComponent<Rigidbody>().velocity)}";
		// Every light in the scene adds its intensity, inactive objects and disabled lights
		// included.
		foreach (var gameObject in Engine.Objects)
			if (gameObject.GetComponent<Light>() is Light light)
				state += $" light {light.intensity:0.###}";
		Show(ref shownState, state);
	}

	static void Show(ref string shown, string now)
	{
		if (now != shown)
			Console.WriteLine(shown = now);
	}

	static string Format(Vector3 v) => $"({v.x:0.###}, {v.y:0.###}, {v.z:0.###})";
}
