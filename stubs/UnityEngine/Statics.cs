// Stands in for the Unity engine's static services: Time, Input, GUI, Physics, PlayerPrefs,
// Application, Screen and WaitForSeconds. GUI draws nothing: it lists what it was asked to draw.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input
	{
		public static int touchCount => Engine.touches;
		public static Vector3 acceleration { get; internal set; }

		public static bool GetKey(string name) => Engine.keys.Contains(name);

		public static bool GetKeyDown(string name) => Engine.keys.Contains(name);
	}

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) => Engine.Drawn.Add("\"" + text + "\"");

		/// <summary>Pressed in the frame after the example's click that names its texture.</summary>
		public static bool Button(Rect position, Texture image)
		{
			Engine.Drawn.Add("[" + image.name + "]");
			return image.name == Engine.clicked;
		}

		public static bool RepeatButton(Rect position, Texture image) => Button(position, image);

		public static void DrawTexture(Rect position, Texture image) => Engine.Drawn.Add(image.name + " " + position.width.ToString("0.##"));
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	/// <summary>Kept in PlayerPrefs.txt in the working folder, written at each SetInt.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values => values ??= File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(line => line.Split(' ')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static int GetInt(string key) => Values.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			File.WriteAllLines(FileName, Values.Select(pair => pair.Key + " " + pair.Value));
		}
	}

	public static class Application
	{
		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.nextLevel = index;

		public static void Quit()
		{
			Engine.Say("quit");
			Engine.Quit = true;
		}
	}

	public static class Screen
	{
		public static int width => 800;
		public static int height => 480;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
