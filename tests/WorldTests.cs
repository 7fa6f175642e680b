/*
 * Tests that drive the game through text commands passed to Game.Started or Game.Level, then check
 * the printed output, often by reading the values reported for one field with Game.Values.
 */
using Xunit;

public class WorldTests
{
	[Fact]
	public void FootstepsFollowTheSpeedAndTheGround()
	{
		string output = Game.Started("axis Vertical 0.5", "wait 0.1", "inspect Player", "hold Sprint", "axis Vertical 1", "wait 0.1", "inspect Player", "axis Vertical 0", "inspect Player", "release Sprint",
			"axis Vertical 0.5", "ground none", "inspect Player", "ground Ground", "wait 0.1", "ground Slope", "inspect Player", "ground Ground", "wait 0.1", "enter Player Fog", "wait 0.1", "inspect Player");
		Assert.Contains("sound Walking\n", output);
		Assert.Contains("sound Running\n", output);
		// The six values match the six player inspections in order: the footstep sound plays while
		// walking or sprinting, then stays stopped once standing still, off the ground, on Slope,
		// or inside Fog.
		Assert.Equal(new[] { "True", "True", "False", "False", "False", "False" }, Game.Values(output, "AudioSource.isPlaying"));
		// The clip stays Running after the stick is released and only returns to Walking once
		// Sprint is let go.
		Assert.Equal(new[] { "Walking", "Running", "Running", "Walking", "Walking", "Walking" }, Game.Values(output, "AudioSource.clip"));
	}

	[Fact]
	public void TheSwingCarriesThePlayerBetweenItsEnds()
	{
		string output = Game.Started("inspect Line", "inspect SwingHead", "send SwingHead use", "inspect Player", "inspect SwingHead", "send SwingHead use", "inspect Player", "inspect SwingHead");
		Assert.Contains("SwingHead (60.0, 10.0, 10.0)\n", output);
		Assert.Equal("(0.0, -16.2, 0.0)", Game.Values(output, "Transform.localPosition")[0]);
		Assert.Equal("(1.0, 17.2, 1.0)", Game.Values(output, "Transform.localScale")[0]);
		Assert.Contains("Player (60.0, 0.0, 20.0)\n", output);
		Assert.Contains("Player (60.0, 0.0, 0.0)\n", output);
		// Each SwingHead inspection yields one rotation, so turns[2], taken after the second use,
		// must equal the starting turns[0].
		string[] turns = output.Split("\nSwingHead (").Skip(1).Select(s => Game.Values(s, "Transform.localRotation")[0]).ToArray();
		Assert.NotEqual(turns[0], turns[1]);
		Assert.Equal(turns[0], turns[2]);
	}

	[Fact]
	public void AMessageShowsForFiveSeconds()
	{
		string output = Game.Started("send ErrorText DisplayMsg Hello", "show", "wait 5.1", "show", "inspect Notification");
		// The text appears in only one of the two shows, since the 5.1-second wait outlasts the
		// message.
		Assert.Single(output.Split("text ErrorText: Hello\n").Skip(1));
		Assert.Equal("(-461.0, 346.0)", Game.Values(output, "GUIText.pixelOffset").Single());
	}

	[Fact]
	public void BoxesLoseHealthOnHardHits()
	{
		string output = Game.Level("Main", "hit Box1 Box2 3", "inspect Box1", "hit Box1 Box2 0.5", "inspect Box1", "inspect Box2");
		Assert.StartsWith("level Main\n", output);
		Assert.Equal(new[] { "17", "17", "17" }, Game.Values(output, "Block.health"));
	}
}
