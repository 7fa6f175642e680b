/*
 * Walks the main menu, the intro and clicks on buttons that are not on screen, through the console
 * game.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuOpensOptionsCreditsAndHelp()
	{
		string output = Game.Play("show", "click Options", "show", "click Credits", "show", "click Close", "click Help", "show", "click Close", "click Back", "show", "click Quit", "show");
		// Splitting at the texture Blur lines cuts the output into parts to compare screen by
		// screen.
		string[] shows = output.Split("texture Blur\n");
		Assert.Equal("button Start\nbutton Options\nbutton Quit\n", shows[0].Split("magnitude: 11.18034\n")[1]);
		Assert.Equal("button Credits\nbutton Help\nbutton Back\n", shows[1]);
		Assert.Contains("window Credit\nbutton Close\nlabel Pacific Island", shows[2]);
		Assert.Contains("window Help\nbutton Close\ntexture MoveKeys\nlabel Use W, A, S, D keys to move.\n", shows[3]);
		Assert.Contains("label Use ESC key to open menu in game.\ntexture Mouse\n", shows[3]);
		Assert.Equal("button Start\nbutton Options\nbutton Quit\n", shows[4]);
		// After Quit the last part is empty: nothing more is printed.
		Assert.Equal("", shows[5]);
	}

	[Fact]
	public void StartPlaysTheIntroThatEscSkips()
	{
		string output = Game.Play("click Start", "show", "press Esc", "wait 1", "show", "inspect Player", "inspect StaminaBar");
		Assert.Contains("level Pacific_Island_v5.0\n90\n0\nmagnitude: 11.18034\nlevel Pacific_Island_v5.0\n", output);
		// The intro draws on black with the skip notice before Esc is pressed.
		Assert.Contains("texture Black\ntexture Black\ntext Notification: Press 'esc' to skip cutscene.\n", output);
		Assert.Contains("label UsedSquare\nlabel HealthPackIcon\nlabel Key3\nlabel 20\nlabel 0\nlabel FuelCanIcon\nlabel 0 / 5\nlabel 0 mins 1 seconds\n", output);
		Assert.Contains("text SprintNotice: Hold 'Left Shift' to sprint,\n sprint will cause your stamina to drop faster.\nguitexture Crosshair\n", output);
		Assert.Contains("Player (0.0, 0.0, 0.0)\n", output);
		// Each of these components is enabled once the intro is skipped.
		foreach (string component in new[] { "PlayerHealth", "CharacterMotor", "PlayGUI", "inventory", "MeshRenderer" })
			Assert.Equal("True", Game.Values(output, component + ".enabled").Single());
	}

	[Fact]
	public void AClickOffScreenChangesNothing()
	{
		string output = Game.Play("click Restart", "click Credits", "show");
		// Clicks on buttons the main menu does not draw are reported and leave the menu as it was.
		Assert.Contains("no button Restart on screen\nno button Credits on screen\nbutton Start\nbutton Options\nbutton Quit\n", output);
	}
}
