/*
 * Plays level 1 with the TEXT_body spawner into the kill zone and checks each command's output,
 * indexed from the first command after the menu. The first test shares one folder across three
 * runs, so the high score saved by the first run shows up in the next two.
 */
using System.Linq;
using Xunit;

/// <summary>The kill zone (deadZone) in the TEXT_body level: game over, the high score and the revive.</summary>
public class FallTests
{
	[Fact]
	public void AFallWithNoLifeEndsTheRunAndKeepsTheBest()
	{
		var folder = Game.Folder();
		var run = Game.Level1At(folder, "TEXT_body", "wait 0.1", "hit Bonus", "hit Bonus", "wait 0.5", "hit platforms", "hit dead", "wait 0.02",
			"wait 0.86", "wait 0.04", "wait 7.4", "wait 0.02", "key x", "wait 0.02", "click replayTexture", "wait 0.02", "wait 1");
		// The end screen spawns on the step after the dead hit, not on the hit itself.
		Assert.Contains("spawn endPrefab\nspawn DeathEffects\nstop spawner", run[6]);
		Assert.DoesNotContain("Your Score", run[7]);
		Assert.Contains("timeScale 0.2 ", run[7]);
		Assert.Contains("sound highScoreSound", run[7]);
		// The two Bonus hits give the score of 2, which appears between 0.88 and 0.92 seconds
		// after the fall.
		Assert.Contains("screen: \" \" | \"Your Score: 2\" | \"HIGH SCORE: 2\" | highScoreTexture 60 | [quitTexture] | [replayTexture] | [menuTexture]", run[8]);
		Assert.Contains("timeScale 0 ", run[9]);
		Assert.DoesNotContain("EnergyTexture", run[11] + run[12]);
		Assert.DoesNotContain("velocity (0, 0, 0.4)", run[12]);
		Assert.Contains("level 1", run[14]);
		Assert.Contains("\"x 0\"", run[15]);
		Assert.DoesNotContain("anim gorilla resting", run[15]);

		// This run uses the same folder, so the best of 2 is read back, and a score of 0 brings no
		// high-score sound or texture.
		var next = Game.Level1At(folder, "TEXT_body", "wait 0.1", "hit dead", "wait 1", "click menuTexture", "wait 0.02");
		Assert.Contains("\"Your Score: 0\" | \"HIGH SCORE: 2\" | [quitTexture]", next[2]);
		Assert.DoesNotContain("highScore", next[2]);
		Assert.Contains("level 0", next[4]);

		var quit = Game.Level1At(folder, "TEXT_body", "wait 0.1", "hit dead", "wait 1", "click quitTexture", "wait 0.04", "wait 1");
		Assert.Contains("quit", quit[4]);
		// Quit ends the program before the last command is read, so only five outputs come back.
		Assert.Equal(5, quit.Length);
	}

	[Fact]
	public void AFallWithALifeSendsTheAngelWhoRevivesThePlayerAfterASecond()
	{
		var run = Game.Level1("TEXT_body", new[] { "wait 0.1" }.Concat(Enumerable.Repeat("hit Bonus", 50))
			.Concat(new[] { "wait 0.02", "hit dead", "wait 0.02", "wait 0.8", "key c", "wait 0.02", "wait 0.3", "key c", "wait 0.02", "wait 1", "hit dead", "wait 0.02" }).ToArray());
		// The angel spawns on the dead hit itself, and no end screen follows.
		Assert.Contains("spawn angel", run[52]);
		Assert.DoesNotContain("endPrefab", run[52] + run[53]);
		Assert.Contains("light 0\n", run[57] + "\n");
		Assert.Contains("player (0, 0, 0.4)", run[56]);
		Assert.Contains("timeScale 0.75 gravity (100, -33, 0) player (0, 10, 0.4) velocity (0, 10, 0)", run[59]);
		Assert.Contains("light 0.4", run[60]);
		Assert.Contains("spawn endPrefab", run[62]);
	}
}
