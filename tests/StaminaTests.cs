/*
 * Checks stamina through the console game: the slow drain with the flashing bar, sprint, sliding,
 * falls by height and the deaths by falling and by fog.
 */
using Xunit;

public class StaminaTests
{
	const string Stamina = "PlayerHealth.currentStamina";

	/// <summary>
	/// Drops the player height units with no ground under them, then lands on Ground and inspects
	/// the Player.
	/// </summary>
	static string[] Fall(int height)
	{
		return new[] { "ground none", "move 0 -" + height + " 0", "ground Ground", "inspect Player" };
	}

	[Fact]
	public void StaminaDropsEveryFiveSecondsAndTheBarFlashesRed()
	{
		string output = Game.Started("wait 4.8", "inspect StaminaBar", "wait 0.4", "inspect StaminaBar", "wait 0.5", "inspect StaminaBar", "inspect Player");
		// The bar is white at 4.8 s, red at 5.2 s after the first point drops, and green again at
		// 5.7 s.
		Assert.Equal(new[] { "RGBA(1.000, 1.000, 1.000, 1.000)", "RGBA(1.000, 0.000, 0.000, 1.000)", "RGBA(0.000, 1.000, 0.000, 1.000)" }, Game.Values(output, "MeshRenderer.material.color"));
		Assert.Equal("199", Game.Values(output, Stamina).Single());
	}

	[Fact]
	public void SprintDoublesTheSpeedsAndDrainsEverySecond()
	{
		string output = Game.Started("hold Sprint", "wait 7", "inspect Player", "release Sprint", "wait 0.1", "inspect Player");
		// Sprinting doubles both speeds, 30 to 60, and drains every second instead of every five.
		Assert.Equal(new[] { "60", "30" }, Game.Values(output, "CharacterMotor.movement.maxForwardSpeed"));
		Assert.Equal(new[] { "60", "30" }, Game.Values(output, "CharacterMotor.movement.maxSidewaysSpeed"));
		Assert.Equal(new[] { "1", "5" }, Game.Values(output, "PlayerHealth.dropStaInterval"));
		Assert.Equal("194", Game.Values(output, Stamina)[0]);
	}

	[Fact]
	public void SlidingDrainsFiveASecond()
	{
		string output = Game.Started("ground Slope", "wait 3", "inspect Player");
		// Three seconds on the slope at five a second: 200 − 15 = 185.
		Assert.Equal("185", Game.Values(output, Stamina).Single());
	}

	[Fact]
	public void FallDamageByHeight()
	{
		string output = Game.Started(Fall(29).Concat(Fall(30)).Concat(new[] { "show", "wait 0.6", "show" }).Concat(Fall(50)).Concat(new[] { "inspect StaminaBar" }).Concat(Fall(70)).ToArray());
		// A 29 fall costs nothing, 30 costs 25, 50 costs 50 and 70 costs 100: 200, 175, 125, 25.
		Assert.Equal(new[] { "200", "175", "125", "25" }, Game.Values(output, Stamina));
		Assert.Equal(3, output.Split("sound Fall\n").Length - 1);
		// Blood is drawn once, in the show right after the 30 fall, and not 0.6 s later.
		Assert.Equal(1, output.Split("texture Blood\n").Length - 1);
		Assert.Contains("(1.0, 1.0, 0.6)", Game.Values(output, "Transform.localScale"));
		Assert.DoesNotContain("died", output);
	}

	[Fact]
	public void DeathByFallingShowsTheGameOverScreen()
	{
		string output = Game.Started(Fall(90).Concat(new[] { "wait 0.1", "show", "click Load", "inspect Player", "click Restart", "show", "inspect Player" }).ToArray());
		Assert.Contains("sound FallDeath\nLumos: Player died by falling.\nLumos: Player died.\n", output);
		Assert.Contains("label Game Over, you have died!\nbutton Load (disabled)\nbutton Restart\nbutton Quit\n", output);
		// Stamina is 0 at death and after the disabled Load, and 200 after Restart.
		Assert.Equal(new[] { "0", "0", "200" }, Game.Values(output, Stamina));
		Assert.Contains("texture Black\ntexture Black\ntext Notification: Press 'esc' to skip cutscene.\n", output);
	}

	[Fact]
	public void WalkingIntoTheFogKills()
	{
		string output = Game.Started("enter Player Fog", "wait 0.1", "show", "click Quit", "inspect Player");
		Assert.Contains("collided with fog\nLumos: collided with fog\n", output);
		Assert.Contains("label Game Over, you have died!\nbutton Load (disabled)\nbutton Restart\nbutton Quit\n", output);
		// Dead after the fog, Quit leaves no Player to inspect.
		Assert.DoesNotContain("Player (", output);
	}
}
