using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

/// <summary>Plays the start as a new user would: a fresh program each time, fed typed commands.</summary>
static class Game
{
	public static readonly string[] ToLevel1 = { "wait 2", "click startTexture", "wait 3.28" };

	/// <summary>What each command printed, in order; the folder keeps PlayerPrefs.txt between runs.</summary>
	public static string[] Play(string spawner, string folder, params string[] commands)
	{
		var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = folder };
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "example.dll"));
		start.ArgumentList.Add(spawner);
		using var run = Process.Start(start);
		run.StandardInput.Write(string.Join("\n", commands) + "\n");
		run.StandardInput.Close();
		var output = run.StandardOutput.ReadToEnd();
		run.WaitForExit();
		return output.Split("\n> ").Skip(1).ToArray();
	}

	public static string[] Menu(params string[] commands) => Play("TEXT_body", Folder(), commands);

	/// <summary>Level 1 with the given spawner, entered from the menu; index 0 is the first given command.</summary>
	public static string[] Level1(string spawner, params string[] commands) => Level1At(Folder(), spawner, commands);

	public static string[] Level1At(string folder, string spawner, params string[] commands) =>
		Play(spawner, folder, ToLevel1.Concat(commands).ToArray()).Skip(ToLevel1.Length).ToArray();

	public static string Folder() => Directory.CreateTempSubdirectory().FullName;
}
