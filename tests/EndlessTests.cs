/*
 * Plays level 1 with the Body spawner, one output per command, and checks spawning, input,
 * pickups, scenery and the end of a run. Game time runs at about 0.995 of the waited time, 0.0199
 * s a frame, so 1.02 s of waiting is about 1.015 game seconds. The last test plays twice in one
 * folder, so the second run shows the high score that the first one saved.
 */
using System.IO;
using Xunit;

/// <summary>Level 1 with the Body spawner, at timeScale 0.995.</summary>
public class EndlessTests
{
	[Fact]
	public void PlatformsSpawnLeftThenRightEveryThreeSecondsAndThePrefabChanges()
	{
		var run = Game.Level1("Body", "wait 0.98", "wait 0.04", "wait 1.46", "wait 0.1", "wait 3.9", "wait 1", "wait 15", "wait 15", "wait 42");
		Assert.DoesNotContain("spawn", run[0]);
		Assert.Contains("screen: \"Score: 0\" | \"Combo: 0\"", run[0]);
		Assert.Contains("timeScale 0.995 gravity (0, -20, 0)", run[0]);
		Assert.Contains("spawn platformPrefabs4", run[1]);
		Assert.DoesNotContain("spawn", run[2]);
		Assert.Contains("spawn platformPrefabs4", run[3]);
		Assert.Contains("spawn platformPrefabs4 (x2)", run[4]);
		Assert.Contains("spawn platformPrefabs3", run[5]);
		Assert.Contains("spawn platformPrefabs2", run[6]);
		Assert.Contains("spawn platformPrefabs1", run[7]);
		Assert.Contains("spawn platformPrefabs (x", run[8]);
	}

	[Fact]
	public void TiltKeysTouchesAndKeyXMoveThePlayer()
	{
		// Key j moved x from 4 to 3.801, and 0.199 is ten scaled frames of 0.0199. Touches raise y
		// velocity by 0.2 (0.2, then 0.4 by run[17]) and key x by 0.08, and x stays at 4 under
		// tilt 5 and after key l.
		var run = Game.Level1("Body", "wait 0.1", "tilt 0.5", "wait 0.2", "tilt 5", "wait 1", "tilt 0", "key j", "wait 0.02", "key l", "wait 0.02",
			"hit platforms", "touch", "wait 0.02", "touch", "wait 0.02", "wait 0.2", "touch", "wait 0.02", "key x", "wait 0.02",
			"leave", "touch", "wait 0.4", "key x", "wait 0.02");
		Assert.Contains("player (2.985, 0, 0)", run[2]);
		Assert.Contains("player (4, 0, 0)", run[4]);
		Assert.Contains("player (3.801, 0, 0)", run[7]);
		Assert.Contains("player (4, 0, 0)", run[9]);
		Assert.Contains("velocity (0, 0.2, 0)", run[12]);
		Assert.Contains("velocity (0, 0.2, 0)", run[14]);
		Assert.Contains("velocity (0, 0.4, 0)", run[17]);
		Assert.Contains("velocity (0, 0.48, 0)", run[19]);
		Assert.Contains("velocity (0, 0.48, 0)", run[24]);
	}

	[Fact]
	public void PickupsScoreLaunchAndSpeedUp()
	{
		var run = Game.Level1("Body", "wait 0.1", "tilt 0.5", "hit S", "wait 0.2", "hit S", "wait 0.02",
			"hit platforms", "leave", "hit platforms", "leave", "hit platforms", "leave", "wait 0.02", "hit platforms", "leave", "wait 0.02",
			"hit R", "wait 0.2", "hit start", "wait 2.05", "wait 300");
		Assert.Contains("screen: \"Score: 1\" | \"Combo: 1\"", run[3]);
		Assert.Contains("player (0, 0, 0) velocity (0, 6, 0)", run[3]);
		Assert.Contains("\"Score: 2\" | \"Combo: 2\"", run[5]);
		// Drawn changes only in Step, and Show prints a line only when it differs, so no screen
		// line in run[12] means that frame drew what was last printed: score and combo both still
		// 2.
		Assert.DoesNotContain("screen", run[12]);
		Assert.Contains("\"Score: 2\" | \"Combo: 0\"", run[15]);
		Assert.Contains("player (2.985, 0, 0)", run[17]);
		Assert.Contains("spawn TimeController", run[18]);
		Assert.Contains("timeScale 1.015 ", run[19]);
		Assert.Contains("timeScale 1.5 ", run[20]);
	}

	[Fact]
	public void TheBackgroundChangesAndFlipsTheGravity()
	{
		// 61.2 s of waiting is about 60.9 game seconds and 61.4 s about 61.1; with gravity flipped
		// to +20, the touch gives -0.2 instead of 0.2.
		var run = Game.Level1("Body", "wait 61.2", "wait 0.2", "wait 2", "hit platforms", "touch", "wait 0.02", "wait 380");
		Assert.DoesNotContain("BGparticles", run[0]);
		Assert.Contains("spawn BGparticles", run[1]);
		Assert.Contains("texture Background texturesss[1]", run[2]);
		Assert.Contains("gravity (0, 20, 0)", run[2]);
		Assert.Contains("velocity (0, -0.2, 0)", run[5]);
		Assert.Contains("texture Background texturesss[5]", run[6]);
		Assert.Contains("texture Background texturesss[0]", run[6]);
	}

	[Fact]
	public void TheBestIsSavedAsItRisesAndAFallEndsTheRun()
	{
		var folder = Game.Folder();
		var run = Game.Level1At(folder, "Body", "wait 0.1", "hit S", "wait 0.02", "hit dead", "wait 0.02", "wait 0.02", "wait 7.6", "wait 2", "click replayTexture", "wait 0.1");
		Assert.Contains("spawn endPrefab\nstop spawner", run[4]);
		Assert.Contains("screen: \"Your Score: 1\" | \"HIGH SCORE: 1\"", run[4]);
		Assert.Contains("\"HIGH SCORE: 1\" | [quitTexture] | [replayTexture] | [menuTexture]", run[5]);
		Assert.Contains("timeScale 0.2 ", run[5]);
		Assert.Contains("timeScale 1 ", run[6]);
		Assert.Contains("timeScale 0 ", run[7]);
		Assert.Contains("level 1", run[9]);
		Assert.Contains("\"Score: 0\"", run[9]);
		// PlayerPrefs.SetInt rewrites the file as one 'key value' line per key, so a single saved
		// key reads back as exactly this.
		Assert.Equal("HighScore 1", File.ReadAllText(Path.Combine(folder, "PlayerPrefs.txt")).Trim());

		var next = Game.Level1At(folder, "Body", "wait 0.1", "hit dead", "wait 0.1", "click menuTexture", "wait 0.02");
		Assert.Contains("\"Your Score: 0\" | \"HIGH SCORE: 1\"", next[2]);
		Assert.Contains("level 0", next[4]);
	}
}
