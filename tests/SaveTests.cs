/*
 * Saves, pauses, loads and restarts through the console game, checking that a load brings back the
 * position, items, stamina and clock of the save, and a restart brings back the start.
 */
using Xunit;

public class SaveTests
{
	const string Quantities = "inventory.itemQuantities";

	[Fact]
	public void ASavePointOrTheCheckpointSaves()
	{
		string output = Game.Started("look SavePoint", "press Interact", "show", "inspect SavePointBeacon", "wait 2.1", "show", "enter Player Checkpoint", "inspect SavePointBeacon",
			"enter Player Checkpoint", "wait 0.1", "exit Player Checkpoint", "enter Player Checkpoint");
		// The save log lists the position, the grapple, health pack and fuel can counts, and the
		// stamina.
		Assert.Contains("Saved\nsound Save\nLumos: Player Saved at: (0.0, 0.0, 0.0)\n With 20 Grapples, 0 HealthPack and 0 fuel cans.\nStamina: 200\n", output);
		string[] shows = output.Split("texture Blur\n");
		Assert.Contains("text Notification: Game Saved\n", shows[1]);
		Assert.DoesNotContain("Game Saved", shows[2]);
		// The beacon's animation plays after the save and has stopped 2.1 s later.
		Assert.Equal(new[] { "True", "False" }, Game.Values(output, "Animation.isPlaying"));
		Assert.Equal(4, output.Split("Saved\n").Length - 1);
	}

	[Fact]
	public void ThePauseMenuStopsTheClockAndStamina()
	{
		string output = Game.Started("press Esc", "wait 10", "show", "inspect Player", "click Help", "show", "press Esc", "wait 6", "show", "inspect Player", "press Esc", "click Quit", "inspect Player");
		Assert.Contains("box Game Pasued\nlabel Paused\nbutton Load (disabled)\nbutton Restart\nbutton Help\nbutton Quit\nlabel Collect 3 fuel cans and reach the UFO.\n", output);
		// While paused for ten seconds the clock stays at 0 and stamina at 200; six seconds after
		// resuming it shows 6 seconds and one point is gone.
		Assert.Contains("label 0 mins 0 seconds\n", output.Split("box Game Pasued")[0]);
		Assert.Contains("window Help\nbutton Close\ntexture MoveKeys\nlabel Use W, A, S, D keys to move.\n", output);
		Assert.Contains("label 0 mins 6 seconds\n", output);
		Assert.Equal(new[] { "200", "199" }, Game.Values(output, "PlayerHealth.currentStamina"));
	}

	[Fact]
	public void LoadRestoresTheSavedGame()
	{
		string output = Game.Started("move 1 0 1", "look HealthPack", "press Interact", "enter Player FuelCan1", "wait 3", "look SavePoint", "press Interact", "enter Player HookPack", "enter Player Crossbow",
			"move 5 0 5", "ground none", "move 0 -30 0", "ground Ground", "press Esc", "click Load", "wait 0.1", "show", "inspect Player", "inspect HealthPack", "inspect FuelCan1", "inspect HookPack",
			"enter Player Fog", "wait 0.1", "click Load", "inspect Player");
		// The save at (1, 0, 1) holds one health pack and one fuel can at 3 seconds; both loads,
		// the second after dying in the fog, return there with full stamina.
		Assert.Equal(2, output.Split("Player (1.0, 0.0, 1.0)").Length - 1);
		Assert.Equal(new[] { "[20, 1, 1, 0]", "[20, 1, 1, 0]" }, Game.Values(output, Quantities));
		Assert.Equal(new[] { "200", "200" }, Game.Values(output, "PlayerHealth.currentStamina"));
		Assert.Contains("label 0 mins 3 seconds\n", output);
		Assert.DoesNotContain("Press 'esc' to skip cutscene.", output);
		// Items taken before the save stay gone, and the HookPack taken after it is back.
		Assert.Contains("no object HealthPack\nno object FuelCan1\nHookPack (", output);
	}

	[Fact]
	public void RestartBringsEveryItemBack()
	{
		string output = Game.Started("enter Player FuelCan1", "look SavePoint", "press Interact", "enter Player HookPack", "press Esc", "click Restart", "wait 0.1", "show", "inspect Player", "inspect FuelCan1");
		Assert.Contains("text Notification: Press 'esc' to skip cutscene.\n", output);
		// Restart drops what was picked up, saved or not.
		Assert.Equal("[20, 0, 0, 0]", Game.Values(output, Quantities).Single());
		Assert.Contains("FuelCan1 (", output);
	}
}
