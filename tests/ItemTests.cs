/*
 * Checks the hand items and pickups through the console game; the four inventory counts read
 * grapples, health packs, fuel cans and crossbow, in that order.
 */
using Xunit;

public class ItemTests
{
	const string Quantities = "inventory.itemQuantities";

	[Fact]
	public void ShortkeysSwitchTheItemInHand()
	{
		string output = Game.Started("press Shortkey2", "wait 0.1", "show", "inspect HookModel", "enter Player Crossbow", "press Shortkey1", "wait 0.1", "inspect CrossbowModel",
			"enter Player HealthPack", "press Shortkey3", "wait 0.1", "inspect HealthPackModel", "inspect CrossbowModel", "press Shortkey1", "look Cliff", "press Fire1", "press Shortkey2", "inspect Player");
		// Slot two, the hook's slot that Shortkey2 chose, is the one drawn as UsedSquare.
		Assert.Contains("label Square\nlabel CrossbowIcon\nlabel Key1\nlabel UsedSquare\nlabel HookIcon\nlabel Key2\nlabel Square\nlabel HealthPackIcon\n", output);
		Assert.Equal(new[] { "False", "False", "True" }, Game.Values(output, "DisableAllMesh.Disabled"));
		Assert.Equal("True", Game.Values(output, "MeshRenderer.enabled")[^2]);
		// Shortkey2 right after the shot leaves the crossbow, slot 3, in hand.
		Assert.Equal("3", Game.Values(output, "inventory.usedItemIndex").Single());
	}

	[Fact]
	public void AHealthPackGivesFifteenStaminaUpToTheMaximum()
	{
		string output = Game.Started("wait 0.1", "press Fire1", "inspect Player", "enter Player HealthPack", "enter Player FirstHealthPack", "ground none", "move 0 -30 0", "ground Ground",
			"press Fire1", "inspect Player", "wait 0.1", "press Fire1", "inspect Player");
		Assert.Contains("You don't have any stamina bars left.\n", output);
		Assert.Equal(new[] { "200", "190", "200" }, Game.Values(output, "PlayerHealth.currentStamina"));
		Assert.Equal(new[] { "[20, 0, 0, 0]", "[20, 1, 0, 0]", "[20, 0, 0, 0]" }, Game.Values(output, Quantities));
		Assert.Equal(2, output.Split("Lumos: Player use Health Pack.\n").Length - 1);
	}

	[Fact]
	public void WalkingIntoAnItemPicksItUp()
	{
		string output = Game.Started("enter Player FuelCan1", "show", "inspect FuelCan1", "enter Player HookPack", "enter Player HealthPack", "enter Player Crossbow", "inspect Player");
		Assert.Contains("sound FuelCan\nLumos: Player pick up: FuelCan1 1\n", output);
		Assert.Contains("label 1 / 5\n", output);
		Assert.Contains("no object FuelCan1\n", output);
		// A HookPack adds three grapples, 20 to 23.
		Assert.Equal("[23, 1, 1, 1]", Game.Values(output, Quantities).Single());
	}

	[Fact]
	public void LookingAtAnItemNamesItAndInteractPicksItUp()
	{
		string output = Game.Started("look HealthPack", "show", "press Interact", "look Cliff", "show", "move 10 0 0", "look Crossbow", "show", "press Interact", "inspect Player");
		string[] shows = output.Split("texture Blur\n");
		Assert.Contains("text Description: HealthPack\n", shows[1]);
		Assert.Contains("Lumos: Player pick up: HealthPack 5\n", shows[1]);
		// Ten units to the side, looking at the Crossbow neither names it nor lets Interact take
		// it, so only the health pack is counted.
		Assert.DoesNotContain("text Description", shows[2]);
		Assert.DoesNotContain("text Description", shows[3]);
		Assert.Equal("[20, 1, 0, 0]", Game.Values(output, Quantities).Single());
	}
}
