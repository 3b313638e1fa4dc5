/*
 * Plays level 1 with the Body__2 spawner, which spawns seventy platforms at once and shows a clock
 * starting at 50, and checks each command's output.
 */
using System.IO;
using Xunit;

/// <summary>Level 1 with the Body__2 spawner.</summary>
public class TimedTests
{
	[Fact]
	public void SeventyPlatformsAtOnceAndThePlayerWaitsFourSeconds()
	{
		// The player stays disabled until some point between 3.92 and 4.04 seconds in.
		var run = Game.Level1("Body__2", "wait 0.02", "wait 3.9", "wait 0.12");
		Assert.Contains("spawn platformPrefabs (x70)\ntexture Background_2 texturesss[", run[0]);
		Assert.Contains("enabled Player player false", run[0]);
		Assert.Contains("screen: \"Time: 50\" | \"Score: 0\"", run[0]);
		Assert.Contains("timeScale 0.995 gravity (0, -40, 0)", run[0]);
		Assert.DoesNotContain("enabled", run[1]);
		Assert.Contains("enabled Player player true", run[2]);
	}

	[Fact]
	public void TheClockRunsFromReadyAndItsEndKeepsTheBestOnce()
	{
		var folder = Game.Folder();
		// The clock holds at 50 until READY is hit and then counts down. It shows 1 at 49.87
		// seconds after READY, and the end screen is up by 50.27.
		var run = Game.Level1At(folder, "Body__2", "wait 2.1", "hit READY", "wait 2.05", "hit S", "wait 0.02", "wait 47.8", "wait 0.4", "wait 2.2", "wait 0.2", "click replayTexture", "wait 0.1");
		Assert.Contains("\"Time: 50\"", run[0]);
		Assert.Contains("sound challengeSound", run[1]);
		Assert.Contains("\"Time: 48\"", run[2]);
		Assert.Contains("\"Time: 48\" | \"Score: 1\"", run[4]);
		Assert.Contains("\"Time: 1\"", run[5]);
		Assert.Contains("spawn endPrefab", run[6]);
		Assert.Contains("screen: \"Your Score: 1\" | \"HIGH SCORE: 1\"\n", run[6]);
		Assert.Contains("timeScale 0.1 ", run[6]);
		Assert.DoesNotContain("screen", run[7]);
		Assert.Contains("\"HIGH SCORE: 1\" | [quitTexture] | [replayTexture]", run[8]);
		Assert.Contains("level 1", run[10]);
		Assert.Contains("\"Time: 50\" | \"Score: 0\"", run[10]);
		// Only the best score is written to PlayerPrefs.txt in the shared folder.
		Assert.Equal("HighScore2 1", File.ReadAllText(Path.Combine(folder, "PlayerPrefs.txt")).Trim());
	}
}
