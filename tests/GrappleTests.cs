/*
 * Covers the two grappling tools through the console game: the crossbow's hook that pulls the
 * player and lets go, the thrown hook with its five-second life, and the rope dropped from the
 * rope head. Aim picks up the crossbow and puts it in hand before each crossbow test.
 */
using Xunit;

public class GrappleTests
{
	static readonly string[] Aim = { "enter Player Crossbow", "press Shortkey1", "wait 0.1" };

	[Fact]
	public void TheGrapplingGunPullsThePlayerToTheHook()
	{
		string output = Game.Started(Aim.Concat(new[] { "look Cliff", "press Fire1", "wait 0.1", "inspect Grappling_Hook2_Prefab", "inspect Launcher", "press Fire1", "inspect Player",
			"hit Grappling_Hook2_Prefab Cliff 10", "wait 0.4", "inspect Player", "wait 1", "inspect Player", "inspect Grappling_Hook2_Prefab" }).ToArray());
		Assert.Contains("sound Shoot\nLumos: Player shot grappling gun.\n", output);
		Assert.Single(output.Split("Lumos: Player shot grappling gun.").Skip(1));
		string launcher = output.Split("\nLauncher ")[1].Split('\n')[0];
		Assert.EndsWith(", " + launcher + "]", Game.Values(output, "LineRenderer.positions").Single());
		// Control is off from the shot through 0.4 s after the hit and back one second later, and
		// the shot took grapples from 20 to 19.
		Assert.Equal(new[] { "False", "False", "True" }, Game.Values(output, "CharacterMotor.canControl"));
		Assert.Equal(new[] { "[19, 0, 0, 1]", "[19, 0, 0, 1]", "[19, 0, 0, 1]" }, Game.Values(output, "inventory.itemQuantities"));
		string[] places = output.Split('\n').Where(l => l.StartsWith("Player (")).ToArray();
		// places[1] comes 0.4 s after the hit and is still at the start; a second later the player
		// has moved.
		Assert.Equal("Player (0.0, 0.0, 0.0)", places[1]);
		Assert.NotEqual(places[1], places[2]);
		Assert.EndsWith("no object Grappling_Hook2_Prefab\n", output);
	}

	[Fact]
	public void TheGrappleLetsGoOnFire2OrWhenItMisses()
	{
		// The first Fire1 has no crossbow in hand and fires nothing, so only the Cliff and Fog
		// shots are counted.
		string output = Game.Started(new[] { "press Shortkey1", "wait 0.1", "press Fire1", "wait 0.1" }.Concat(Aim).Concat(new[] { "look Cliff", "press Fire1", "wait 0.1",
			"hit Grappling_Hook2_Prefab Cliff 10", "press Fire2", "wait 0.1", "inspect Player", "look Fog", "press Fire1", "wait 1", "inspect Grappling_Hook2_Prefab", "wait 1", "inspect Player" }).ToArray());
		Assert.Contains("Lumos: Player disconnected grappling gun.\n", output);
		Assert.Equal(2, output.Split("Lumos: Player shot grappling gun.").Length - 1);
		Assert.Equal(new[] { "True", "True" }, Game.Values(output, "CharacterMotor.canControl"));
		Assert.Equal("False", Game.Values(output, "GrapplingGun.connected").Single());
		// Two hooks shot take grapples from 20 to 18.
		Assert.Equal("[18, 0, 0, 1]", Game.Values(output, "inventory.itemQuantities")[1]);
	}

	[Fact]
	public void AThrownHookIsGoneAfterFiveSecondsOrOnTheRopeHead()
	{
		// The first hook is still there at 4.8 s and gone at 5.2 s; the second is gone as soon as
		// it hits RopeHead.
		string output = Game.Started(new[] { "press Shortkey2", "wait 0.1", "press Fire1", "wait 4.8", "inspect Rope", "wait 0.4", "inspect Rope", "press Fire1", "wait 0.1", "hit Rope RopeHead 3", "inspect Rope" }
			.Concat(Enumerable.Repeat("press Fire1", 18)).Concat(new[] { "wait 0.1", "inspect Player" }).ToArray());
		Assert.Contains("Lumos: Player threw grapple.\n", output);
		Assert.Contains("\nRope (", output);
		Assert.Contains("no object Rope\nLumos: Player threw grapple.\nhitRopeHead\nRopeHead\nno object Rope\n", output);
		Assert.Contains("You don't have any grappling hooks left.\n", output);
		Assert.Equal("[0, 0, 0, 0]", Game.Values(output, "inventory.itemQuantities").Single());
	}

	[Fact]
	public void AGrappleOnTheRopeHeadDropsARopeToClimb()
	{
		string output = Game.Started(Aim.Concat(new[] { "look RopeHead", "press Fire1", "wait 0.1", "hit Grappling_Hook2_Prefab RopeHead 10", "inspect RopeEnd(Clone)", "hit RopeEnd(Clone) Ground 1",
			"wait 2", "inspect RopeEnd(Clone)", "enter Player RopeBody", "hold Sprint", "inspect Player", "exit Player RopeBody", "inspect Player" }).ToArray());
		Assert.Contains("Lumos: Player use grapple rope.\nhit by hook\nsound HookHit\n", output);
		Assert.Contains("RopeEnd(Clone) (-30.0, 20.0, 2.0)\n", output);
		Assert.Equal(new[] { "False", "True" }, Game.Values(output, "RopeEnd.ropeEndFroze"));
		Assert.Contains("collided with rope\n", output);
		Assert.Contains("exit rope\n", output);
		// slopeLimit is 90 on the rope and 60 after leaving it, and holding Sprint there does not
		// sprint.
		Assert.Equal(new[] { "90", "60" }, Game.Values(output, "CharacterController.slopeLimit"));
		Assert.Equal("False", Game.Values(output, "PlayerHealth.isSprinting")[0]);
	}
}
