/*
 * Starts each run at the menu in a fresh folder and checks the timed intro, banana, start and quit
 * events by what each command prints.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void IntroPlaysIceThenShowsTheButtons()
	{
		// Each pair of waits brackets one event, which is absent 0.02 seconds earlier: the ice
		// sound by 0.40 seconds, the ice prefab by 1.40, the buttons by 1.90 and nTexture by 3.70.
		var run = Game.Menu("wait 0.38", "wait 0.02", "wait 0.98", "wait 0.02", "wait 0.48", "wait 0.02", "wait 1.78", "wait 0.02");
		Assert.Contains("texture ape iceTexture", run[0]);
		Assert.DoesNotContain("sound iceSound", run[0]);
		Assert.Contains("sound iceSound", run[1]);
		Assert.DoesNotContain("spawn icePrefab", run[2]);
		Assert.Contains("spawn icePrefab", run[3]);
		Assert.DoesNotContain("[startTexture]", run[4]);
		Assert.Contains("active Plane1 false\nenabled ape MeshRenderer true\nactive DelFire false\nenabled Camera_mainBody Animator false\nscreen: [startTexture] | [quitTexture]", run[5]);
		Assert.DoesNotContain("nTexture", run[6]);
		Assert.Contains("texture ape nTexture", run[7]);
	}

	[Fact]
	public void BananaExplodesThenThePlanesAnimateAndTheBrandSounds()
	{
		// The planes animate 2.00 seconds after the banana hit, and the brand sound comes between
		// 2.24 and 2.26 seconds after it.
		var run = Game.Menu("wait 0.1", "hit bananaFall", "wait 1.98", "wait 0.02", "wait 0.24", "wait 0.02");
		Assert.Contains("spawn explodePrefab\nsound explodeSound", run[1]);
		Assert.DoesNotContain("Animator true", run[2]);
		Assert.Contains("enabled Plane1 Animator true\nenabled Plane2 Animator true\nenabled Plane3 Animator true", run[3]);
		Assert.DoesNotContain("brandSound", run[4]);
		Assert.Contains("sound brandSound", run[5]);
	}

	[Fact]
	public void StartLoadsLevel1AfterItsSounds()
	{
		// The click at time 0 comes before the buttons appear and does nothing, while the one at 2
		// seconds loads level 1 between 3.25 and 3.27 seconds later.
		var run = Game.Menu("click startTexture", "wait 1", "wait 1", "click startTexture", "wait 0.02", "wait 0.5", "wait 1.55", "wait 1.18", "wait 0.02", "wait 2");
		Assert.DoesNotContain("anim __menu start", run[1] + run[2]);
		Assert.Contains("anim __menu start\nenabled Camera_mainBody Animator true", run[4]);
		Assert.Contains("sound fireSound", run[5]);
		Assert.Contains("sound windSound", run[6]);
		Assert.DoesNotContain("level 1", run[7]);
		Assert.Contains("level 1", run[8]);
		Assert.Contains("spawn platformPrefabs10[0]", run[9]);
	}

	[Fact]
	public void QuitEndsTheProgramHalfASecondLater()
	{
		var run = Game.Menu("wait 2", "click quitTexture", "wait 0.48", "wait 0.04", "wait 1");
		Assert.DoesNotContain("quit", run[2]);
		Assert.Contains("quit", run[3]);
		// The program stops within 0.52 seconds of the click, so the last wait prints nothing.
		Assert.Equal(4, run.Length);
	}
}
