/*
 * Plays the level's goal chain through the console game: the first objective's marker and text as
 * the player moves, the health pack the second objective brings, and the finish at the UFO with
 * its score screen.
 */
using Xunit;

public class EndTests
{
	[Fact]
	public void TheFirstObjectiveShowsNearThePlayerAndLeadsToTheNext()
	{
		string[] inspect = { "wait 0.1", "inspect Objective1", "inspect Objective1Text" };
		string output = Game.Started(inspect.Concat(new[] { "move 0 0 -100" }).Concat(inspect).Concat(new[] { "move 0 0 180" }).Concat(inspect)
			.Concat(new[] { "enter Player Objective1", "wait 0.1", "inspect Objective1", "inspect Objective2" }).ToArray());
		// The inspect sets come at the start, 100 back and 80 ahead of it, so Objective1 reads
		// True, False, True; after the player enters it, Objective1 turns False and Objective2
		// True.
		Assert.Equal(new[] { "True", "False", "True", "False", "True" }, Game.Values(output, "Objective.triggered"));
		Assert.Equal(new[] { "True", "False", "True", "False", "True" }, Game.Values(output, "Halo.enabled"));
		Assert.Equal(new[] { "50", "50", "15" }, Game.Values(output, "TextMesh.fontSize"));
		Assert.Equal(new[] { "True", "False", "True" }, Game.Values(output, "MeshRenderer.enabled"));
		// (0, 1, 0, 0) is half a turn about y: Axis with 180 degrees gives sin 90° = 1 on y and
		// cos 90° = 0 as w.
		Assert.Equal("(0.0, 1.0, -0.0, 0.0)", Game.Values(output, "Transform.localRotation")[1]);
	}

	[Fact]
	public void TheFirstHealthPackAppearsWithTheSecondObjective()
	{
		string output = Game.Started("inspect FirstHealthPack", "move 0 0 80", "wait 0.1", "enter Player Objective1", "wait 0.1", "inspect FirstHealthPack", "enter Player FirstHealthPack", "inspect Player");
		Assert.Equal(new[] { "False", "True" }, Game.Values(output, "MeshRenderer.enabled"));
		Assert.Equal(new[] { "False", "True" }, Game.Values(output, "Halo.enabled"));
		Assert.Contains("create mesh\n", output);
		Assert.Equal("[20, 1, 0, 0]", Game.Values(output, "inventory.itemQuantities").Single());
	}

	[Fact]
	public void ThreeFuelCansAtTheEndPointFinishTheGameWithTheScore()
	{
		string output = Game.Started("move 0 0 -6", "look EndPoint", "press Interact", "inspect UFO", "enter Player FuelCan1", "enter Player FuelCan2", "enter Player FuelCan3", "wait 30", "press Interact",
			"inspect Player", "inspect UFO", "wait 3.1", "show", "wait 2", "click Quit", "inspect Player");
		Assert.Contains("Check\nUFO (", output);
		Assert.Equal(new[] { "True", "False" }, Game.Values(output, "DisableAllMesh.Disabled"));
		Assert.Contains("sound UFO\nCheck\n", output);
		Assert.Equal("True", Game.Values(output, "Animation.isPlaying")[^1]);
		Assert.NotEqual("(0.0, 0.0, 0.0, 1.0)", Game.Values(output, "Transform.localRotation")[^2]);
		Assert.Contains("Lumos: Player Finish.\n Finishing time: 33 Seconds\n", output);
		Assert.Single(output.Split("Lumos: Player Finish.").Skip(1));
		// 194 stamina is 200 less one point per five seconds over the 33 seconds; all 20 grapples
		// and all three cans are counted.
		Assert.Contains("label Congratulations, you have complete the level!\nbutton Restart\nbutton Quit\nlabel Stamina left when finish:  194 X 10 = 1940\n", output);
		Assert.Contains("Grapples left when finish:  20 X 20 = 400\n + \nFuel cans picked up:  3 X 50 = 150\n  \n =  Total Score:        2484\n", output);
		// Only one Player line: after Quit the last inspect finds no Player.
		Assert.Single(output.Split("\nPlayer (").Skip(1));
	}
}
