/*
 * Plays level 1 with the TEXT_body spawner through Game.Level1, which takes the example's
 * commands, and checks the output. Each assertion reads run[i] as the output that followed the
 * i-th command, so indexes count commands, not frames. Waits are unscaled seconds of 0.02 s
 * frames, while game time runs at 0.615 of that, so a cumulative wait times 0.615 gives the game
 * time reached.
 */
using System.Linq;
using Xunit;

/// <summary>Level 1 with the TEXT_body spawner; it runs at timeScale 0.615 (0.0123 scaled seconds a frame).</summary>
public class ClimbTests
{
	[Fact]
	public void APlatformSpawnsEachSecondAndTheNextPrefabTakesOverAt40ThenEvery54()
	{
		// Cumulative waits: 64.92 s is about 39.9 game seconds, just before the switch at 40, and
		// 67.42 s is about 41.5, just after; the slots then run through [4] and wrap to [0].
		var run = Game.Level1("TEXT_body", "wait 1.56", "wait 0.06", "wait 63.3", "wait 2.5", "wait 350", "wait 2");
		Assert.DoesNotContain("spawn", run[0]);
		Assert.Contains("screen: \" \" | \"x 0\" | [JumpUpTexture] | [SwitchTexture] | progressBarEmpty 60 | progressBarFull", run[0]);
		Assert.Contains("spawn platformPrefabs10[0]", run[1]);
		Assert.DoesNotContain("platformPrefabs10[1]", run[2]);
		Assert.Contains("spawn platformPrefabs10[1]", run[3]);
		Assert.Contains("spawn platformPrefabs10[4]", run[4]);
		Assert.Contains("spawn platformPrefabs10[0]", run[5]);
	}

	[Fact]
	public void JumpAndSwitchPushThePlayerOnlyAfterTheIntroOnAPlatformWithEnergy()
	{
		// The stub's Rigidbody.AddForce adds force × 0.02 with nothing else acting, so velocities
		// only add up. From run[9] to run[17] each press, jump or switch, adds (-0.08, 0.08) to x
		// and y, and the two switches move z by +0.08 and then by -0.08.
		var run = Game.Level1("TEXT_body", "hit platforms", "key a", "wait 0.02", "key x", "wait 0.02",
			"wait 6.5", "key a", "wait 0.02", "key x", "wait 0.02", "key z", "wait 0.02",
			"wait 0.2", "click SwitchTexture", "wait 0.04", "wait 0.2", "click JumpUpTexture", "wait 0.04",
			"leave", "key x", "wait 0.02", "hit platforms", "wait 2", "key x", "wait 0.02");
		Assert.Contains("anim gorilla resting", run[2]);
		Assert.DoesNotContain("jumping", run[4]);
		Assert.Contains("velocity (0, 0, 0)", run[4]);
		Assert.Contains("enabled Player Animator false", run[5]);
		Assert.Contains("anim gorilla jumping", run[9]);
		Assert.Contains("velocity (-0.08, 0.08, 0)", run[9]);
		// The newline-joined strings check that these log lines came one after another in this
		// order.
		Assert.Contains("sound jumpSound\nanim gorilla resting\nanim gorilla switching", run[11]);
		Assert.Contains("velocity (-0.16, 0.16, 0.08)", run[11]);
		Assert.Contains("sound jumpSound", run[14]);
		Assert.Contains("anim gorilla switching", run[14]);
		Assert.Contains("velocity (-0.24, 0.24, 0)", run[14]);
		Assert.Contains("anim gorilla jumping", run[17]);
		Assert.Contains("velocity (-0.32, 0.32, 0)", run[17]);
		Assert.DoesNotContain("jumping", run[20] + run[22] + run[24]);
		Assert.Contains("velocity (-0.32, 0.32, 0)", run[20] + run[24]);
		Assert.DoesNotContain("velocity (-0.4", run[20] + run[24]);
	}

	[Fact]
	public void EnergyDrains400ASecondAndKeyARefillsIt()
	{
		var run = Game.Level1("TEXT_body", "wait 0.3", "wait 1.74", "wait 1", "key a", "wait 0.02");
		Assert.Contains("progressBarFull 423.12", run[0]);
		Assert.DoesNotContain("NoEnergyTexture", run[0]);
		Assert.Contains("texture Player NoEnergyTexture\nactive fire1 false\nactive fire2 false\nspawn iceParticles", run[1]);
		Assert.Contains("progressBarFull 0", run[1]);
		Assert.DoesNotContain("iceParticles", run[2]);
		Assert.Contains("texture Player EnergyTexture\nactive fire1 true\nactive fire2 true", run[4]);
	}

	[Fact]
	public void BonusesScoreRefillSpeedUpAndTheFiftiethGivesALife()
	{
		// Indexes: run[1] is the first bonus, run[3] to run[50] are the next 48, run[51] is the
		// frame that shows x 49, run[52] is the fiftieth bonus and run[53] is its frame.
		var bonuses = Enumerable.Repeat("hit Bonus", 48);
		var run = Game.Level1("TEXT_body", new[] { "wait 2.2", "hit Bonus", "wait 0.02" }
			.Concat(bonuses).Concat(new[] { "wait 0.02", "hit Bonus", "wait 0.02" })
			.Concat(Enumerable.Repeat("hit Bonus", 20)).Append("wait 0.02").ToArray());
		Assert.Contains("sound fireSound\nspawn fireBigPrefab", run[1]);
		Assert.Contains("timeScale 0.624 ", run[1]);
		Assert.Contains("texture Player EnergyTexture", run[2]);
		Assert.Contains("\"x 1\"", run[2]);
		Assert.DoesNotContain("LifeEffects", string.Concat(run.Take(52)));
		Assert.Contains("\"x 49\" | [JumpUpTexture]", run[51]);
		Assert.Contains("spawn LifeEffects\nsound GainHeart", run[53]);
		Assert.Contains("\"x 50\" | \"x 1\"", run[53]);
		Assert.Contains("timeScale 1.1889 ", run[74]);
	}

	[Fact]
	public void TheTimeControllerSpeedsUpTo1Point1AndReadyPlaysTheChallenge()
	{
		var run = Game.Level1("TEXT_body", "hit start", "wait 3.3", "wait 120", "hit READY");
		Assert.Contains("spawn TimeController", run[0]);
		Assert.Contains("timeScale 0.632 ", run[1]);
		Assert.Contains("timeScale 1.1 ", run[2]);
		Assert.Contains("sound challengeSound", run[3]);
	}

	[Fact]
	public void SceneryChangesOnItsOwnClocks()
	{
		// 61.6 s of waiting is about 37.9 game seconds, 62.6 s about 38.5 and 65.9 s about 40.5.
		var run = Game.Level1("TEXT_body", "wait 61.6", "wait 1", "wait 3.3", "wait 352");
		Assert.Contains("texture changingTexture TextureTypes[0]", run[0]);
		Assert.Contains("texture changingTexture TextureTypes[4]", run[0]);
		Assert.DoesNotContain("BGparticles", run[0]);
		Assert.Contains("spawn BGparticles", run[1]);
		Assert.Contains("texture BackGround_Text texturesss[1]", run[2]);
		Assert.Contains("texture buildings texturesss[1]", run[2]);
		Assert.Contains("light 0.4", run[2]);
		Assert.Contains("texture buildings texturesss[4]", run[3]);
		Assert.Contains("texture BackGround_Text texturesss[4]\n", run[3]);
		Assert.Contains("texture BackGround_Text texturesss[0]", run[3]);
	}
}
