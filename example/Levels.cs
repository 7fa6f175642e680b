// The level builders: "Pacific_Island_v5.0" and the box level "Main". Only what the scripts look up
// or a job needs; art is named placeholders.
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds levels from code. Register maps level names to builder methods. Engine.Load clears the
/// live level and then runs the builder stored under the requested name.
/// </summary>
static class Levels
{
	/// <summary>
	/// Must run before Engine.Load. Load only looks names up in Engine.levels and logs a "couldn't
	/// be loaded" line for a name that is missing.
	/// </summary>
	public static void Register()
	{
		// These keys are the names that Engine.Load and Application.LoadLevel accept. Loading
		// "Main" runs Boxes.
		Engine.levels["Pacific_Island_v5.0"] = PacificIsland;
		Engine.levels["Main"] = Boxes;
	}

	/// <summary>
	/// The position is applied as localPosition only after the parent is set. For a child, the
	/// numbers are therefore offsets from the parent: PlayerCam at (0, 0.8, 0) sits 0.8 above
	/// Player. With no parent, the object stays at the root.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, string tag = "Untagged", GameObject parent = null)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Makes one named Texture per name, in the order given. The array index of each texture is its
	/// position in the argument list.
	/// </summary>
	static Texture[] Textures(params string[] names)
	{
		return names.Select(n => new Texture(n)).ToArray();
	}

	/// <summary>
	/// Make plus a Collider, always at the root. Physics.Raycast skips objects with no enabled
	/// Collider, so only objects like these can be hit by a ray.
	/// </summary>
	static GameObject Solid(string name, float x, float y, float z, string tag = "Untagged")
	{
		GameObject g = Make(name, x, y, z, tag);
		g.AddComponent<Collider>();
		return g;
	}

	/// <summary>
	/// Only sets the length and does not start playing. Callers call Play themselves, as the player
	/// does below.
	/// </summary>
	static Animation Animated(GameObject g, float length)
	{
		Animation animation = g.AddComponent<Animation>();
		animation.length = length;
		return animation;
	}

	/// <summary>
	/// Gives the object a HelpWindow with the same six help screens, in a fixed order. Both the
	/// menu and the player share the caller's close texture.
	/// </summary>
	static void Help(GameObject g, Texture close)
	{
		HelpWindow help = g.AddComponent<HelpWindow>();
		help.helpScreenTextures = Textures("MoveKeys", "SprintKey", "JumpKey", "ItemKeys", "InteractKey", "MenuKey");
		help.mouse = new Texture("Mouse");
		help.close = close;
		help.skin = new GUISkin("HelpSkin");
	}

	/// <summary>
	/// Every pickup stands at height 1 with a collider, Item, interact and renderer. The itemIndex
	/// values used below follow the order of inventory.icons: 0 hook, 1 health pack, 2 fuel can, 3
	/// crossbow. Each pickup gets its own index, from 1 to 7.
	/// </summary>
	static GameObject Pickup(string name, float x, float z, int index, int itemIndex)
	{
		GameObject g = Solid(name, x, 1f, z);
		Item item = g.AddComponent<Item>();
		item.StaticVariableIndex = index;
		item.ItemIndex = itemIndex;
		g.AddComponent<interact>();
		g.AddComponent<MeshRenderer>();
		return g;
	}

	/// <summary>
	/// Objectives always sit at x 0, height 5, at the given z. Each carries a child text object 2
	/// units above it.
	/// </summary>
	static GameObject Objective(string name, float z)
	{
		GameObject g = Solid(name, 0f, 5f, z);
		Objective objective = g.AddComponent<Objective>();
		objective.gameObjectName = "Player";
		g.AddComponent<Halo>();
		GameObject text = Make(name + "Text", 0f, 2f, 0f, parent: g);
		text.AddComponent<TextMesh>();
		text.AddComponent<MeshRenderer>();
		text.AddComponent<ObjectiveText>();
		return g;
	}

	/// <summary>
	/// Returns the Rigidbody so callers can change it; this body has gravity on and mass 1 until
	/// changed.
	/// </summary>
	static Rigidbody Body(GameObject g)
	{
		g.AddComponent<Collider>();
		return g.AddComponent<Rigidbody>();
	}

	/// <summary>
	/// Objects are built before the ones that refer to them. The crosshair comes before the menu
	/// and PlayerHealth, and the menu before the player's fields that point to it.
	/// </summary>
	static void PacificIsland()
	{
		// The grapple, rope and rope end are built first and then handed to Engine.Prefab. Prefab
		// takes each object and its children out of Engine.level, so they are neither found nor
		// updated. Cannon and RopeHead keep references to them.
		GameObject grapple = Make("Grappling_Hook2_Prefab", 0f, 0f, 0f);
		grapple.AddComponent<GrapplingGun>();
		grapple.AddComponent<GrappleLine>().material = new Material();
		Body(grapple).useGravity = false;
		GameObject rope = Make("Rope", 0f, 0f, 0f);
		// HookHead is at the rope's origin and HookCord is one unit behind it. Both are children
		// of rope, so Prefab removes them together with it.
		rope.AddComponent<Hook>().Parts = new[] { Make("HookHead", 0f, 0f, 0f, parent: rope), Make("HookCord", 0f, 0f, -1f, parent: rope) };
		foreach (GameObject part in rope.GetComponent<Hook>().Parts)
			part.AddComponent<MeshRenderer>();
		Body(rope);
		GameObject ropeEnd = Make("RopeEnd", 0f, 0f, 0f);
		ropeEnd.AddComponent<RopeEnd>();
		Body(ropeEnd);
		Engine.Prefab(grapple);
		Engine.Prefab(rope);
		Engine.Prefab(ropeEnd);

		Make("ItemStatus", 0f, 0f, 0f, "ItemStatus").AddComponent<ItemStatus>();
		Make("Description", 0f, 0f, 0f, "Description").AddComponent<GUIText>();
		GameObject notification = Make("Notification", 0f, 0f, 0f, "Notification");
		notification.AddComponent<GUIText>();
		notification.AddComponent<GUITextEdit>();
		GameObject errorText = Make("ErrorText", 0f, 0f, 0f);
		errorText.AddComponent<GUIText>();
		errorText.AddComponent<ErrorMsg>();
		GameObject sprintNotice = Make("SprintNotice", 0f, 0f, 0f);
		sprintNotice.AddComponent<GUIText>();
		sprintNotice.AddComponent<SprintNotice>().time = 5f;
		GameObject crosshair = Make("Crosshair", 0f, 0f, 0f);
		crosshair.AddComponent<GUITexture>();
		GameObject logo = Make("Logo", 0f, 60f, -40f);
		logo.AddComponent<DisableAllMesh>();
		logo.AddComponent<MeshRenderer>();

		Texture close = new Texture("Close");
		// Both Menu and PlayerCam carry the MainCamera tag. Camera.main gives the first enabled
		// camera tagged MainCamera in Engine.level, so which of the two the look command turns
		// depends on which camera is enabled.
		GameObject menu = Make("Menu", 0f, 50f, -50f, "MainCamera");
		menu.AddComponent<Camera>();
		MenuGUI menuGUI = menu.AddComponent<MenuGUI>();
		menuGUI.MenuTextures = Textures("Title", "Start", "Restart", "Quit", "Load", "Help", "Credits", "Back", "Options");
		menuGUI.Crosshair = crosshair;
		menuGUI.menuSkin = new GUISkin("MenuSkin");
		menuGUI.logo = logo;
		Credit credit = menu.AddComponent<Credit>();
		credit.credit = "Pacific Island\nA first-person level: fly in, keep up your stamina, collect the fuel cans and reach the UFO.";
		credit.skin = new GUISkin("CreditSkin");
		credit.close = close;
		Help(menu, close);
		menu.AddComponent<CameraMovement>().blur = new Texture("Blur");

		GameObject player = Make("Player", 0f, 100f, -200f);
		CharacterController controller = player.AddComponent<CharacterController>();
		// The default here would be 45. CharacterMotor.IsSliding compares the ground's slope angle
		// with this limit. On Slope, turned 70 degrees, the normal is about (0, 0.34, 0.94),
		// asin(0.94) gives 70, and 70 > 60 means sliding. On the flat Ground the angle is 0, so no
		// sliding.
		controller.slopeLimit = 60f;
		player.AddComponent<CharacterMotor>();
		player.AddComponent<MouseLook>();
		// Started while the level is built, so isPlaying stays true for the first 20 seconds after
		// the load.
		Animated(player, 20f).Play();
		inventory inventory = player.AddComponent<inventory>();
		inventory.numberOfCans = 0;
		inventory.square = new Texture("Square");
		inventory.usedSquare = new Texture("UsedSquare");
		// The order of the icons matches the itemIndex values given to the pickups below.
		inventory.icons = Textures("HookIcon", "HealthPackIcon", "FuelCanIcon", "CrossbowIcon");
		inventory.buttons = Textures("Key1", "Key2", "Key3");
		inventory.skin = new GUISkin("InventorySkin");
		PlayerHealth health = player.AddComponent<PlayerHealth>();
		// Copies whatever maxStamina holds at build time, so the player starts with full stamina.
		health.currentStamina = health.maxStamina;
		health.blood = new Texture("Blood");
		health.Crosshair = crosshair;
		health.startAndEndScreen = menu;
		PlayGUI playGUI = player.AddComponent<PlayGUI>();
		playGUI.PauseMenuTexutres = Textures("Paused", "Load", "Restart", "Quit", "Help");
		playGUI.Objectives = "Collect 3 fuel cans and reach the UFO.";
		// The same GUISkin object is shared with the main menu.
		playGUI.menuSkin = menuGUI.menuSkin;
		Help(player, close);
		Cinematic cinematic = player.AddComponent<Cinematic>();
		cinematic.Black = new Texture("Black");
		cinematic.Menu = menu;
		StaminaBar staminaBar = player.AddComponent<StaminaBar>();
		WalkingSound walkingSound = player.AddComponent<WalkingSound>();
		// The footsteps get their own AudioSource, separate from the ones on PlayerCam and Sounds.
		walkingSound.audioSource = player.AddComponent<AudioSource>();
		walkingSound.walkingOnShow = new AudioClip("Walking", 1f);
		walkingSound.runningOnShow = new AudioClip("Running", 1f);
		player.AddComponent<RopeClimb>();

		// The player's own camera is a child 0.8 above Player, so it moves with it.
		GameObject playerCam = Make("PlayerCam", 0f, 0.8f, 0f, "MainCamera", player);
		playerCam.AddComponent<Camera>();
		playerCam.AddComponent<MouseLook>();
		playerCam.AddComponent<Select>();
		playerCam.AddComponent<AudioSource>();
		Cannon cannon = playerCam.AddComponent<Cannon>();
		// Since it is a disabled Behaviour, Engine.Phase gives it neither Start nor Update until a
		// script enables it.
		cannon.enabled = false;
		cannon.Grapple = grapple;
		cannon.Rope = rope;
		// The launch point sits one unit in front of the camera and moves with it.
		cannon.Launcher = Make("Launcher", 0f, 0f, 1f, "Launcher", playerCam);
		cannon.shoot = new AudioClip("Shoot", 0.5f);
		cannon.force = 5000f;
		GameObject hookModel = Make("HookModel", 0.5f, -0.3f, 1f, parent: playerCam);
		hookModel.AddComponent<DisableAllMesh>();
		hookModel.AddComponent<MeshRenderer>();
		hookModel.AddComponent<Light>();
		GameObject healthPackModel = Make("HealthPackModel", 0.5f, -0.3f, 1f, parent: playerCam);
		healthPackModel.AddComponent<MeshRenderer>();
		GameObject crossbowModel = Make("CrossbowModel", 0.5f, -0.3f, 1f, parent: playerCam);
		crossbowModel.AddComponent<DisableAllMesh>();
		crossbowModel.AddComponent<MeshRenderer>();
		// Holds three hand models, one each for the hook, health pack and crossbow. Only the
		// health pack model lacks DisableAllMesh.
		cannon.items = new[] { hookModel, healthPackModel, crossbowModel };
		GameObject sounds = Make("Sounds", 0f, 0f, 0f, parent: player);
		AudioManagement audio = sounds.AddComponent<AudioManagement>();
		audio.audioSource = sounds.AddComponent<AudioSource>();
		audio.HookHit = new AudioClip("HookHit", 1f);
		audio.FuelCan = new AudioClip("FuelCan", 1f);
		audio.Save = new AudioClip("Save", 1f);
		audio.Fall = new AudioClip("Fall", 1f);
		audio.FallDealth = new AudioClip("FallDeath", 2f);

		// One object is shared by StaminaBar.Bar and PlayerHealth.staminaBar, so the renderer
		// added next serves both.
		staminaBar.Bar = health.staminaBar = Make("StaminaBar", 0f, 0f, 0f);
		health.staminaBar.AddComponent<MeshRenderer>();
		health.MaxStaminaBar = Make("MaxStaminaBar", 0f, 0f, 0f);
		health.MaxStaminaBar.AddComponent<MeshRenderer>();
		// Lies 2 units from RopeHead at (-30, 20, 0), along z.
		health.ropeTarget = Make("RopeTarget", -30f, 20f, 2f);
		playGUI.startPosition = Make("StartPosition", 0f, 0f, 0f);
		health.PlayerCam = playerCam;

		// The CharacterController counts the player as grounded whenever ground is set, whatever
		// the heights. The player, built at height 100, is therefore grounded on Ground from the
		// first frame. The ground console command changes this.
		controller.ground = Solid("Ground", 0f, -10f, 0f, "Snow");
		Solid("Slope", 50f, -10f, 0f).transform.localRotation = Quaternion.Euler(70f, 0f, 0f);
		Solid("Cliff", 0f, 20f, 50f);
		// The six pickups lie on a ring about 4 units around the origin. For example, (2.8, -2.8)
		// is sqrt(15.68), about 3.96, from it. SavePoint takes another spot on the same ring.
		Pickup("FuelCan1", 4f, 0f, 1, 2);
		Pickup("FuelCan2", 2.8f, -2.8f, 2, 2);
		Pickup("FuelCan3", 0f, -4f, 3, 2);
		Pickup("HookPack", -2.8f, -2.8f, 4, 0);
		Pickup("HealthPack", -4f, 0f, 5, 1);
		Pickup("Crossbow", -2.8f, 2.8f, 6, 3);

		// The first objective is both kept locally and handed to PlayerHealth. Objectives stand at
		// z 100 and 300.
		GameObject objective1 = health.Objective1 = Objective("Objective1", 100f);
		GameObject objective2 = Objective("Objective2", 300f);
		// Only the first objective is set to trigger at the start. It names the second as its
		// successor.
		objective1.GetComponent<Objective>().triggerAtStart = true;
		objective1.GetComponent<Objective>().nextObjective = objective2;
		// Placed 10 units past Objective2 with its renderer and halo turned off, so it starts
		// hidden. FirstHealthPack holds Objective2.
		GameObject firstHealthPack = Pickup("FirstHealthPack", 0f, 310f, 7, 1);
		firstHealthPack.AddComponent<FirstHealthPack>().Objective2 = objective2;
		firstHealthPack.GetComponent<MeshRenderer>().enabled = false;
		firstHealthPack.AddComponent<Halo>().enabled = false;

		GameObject savePoint = Solid("SavePoint", 2.8f, 1f, 2.8f);
		savePoint.AddComponent<SavePoint>();
		savePoint.AddComponent<interact>();
		// The beacon's two-second animation is not started here.
		Animated(Make("SavePointBeacon", 0f, 2f, 0f, parent: savePoint), 2f);
		// The checkpoint trigger points to the save point built just above.
		Solid("Checkpoint", 20f, 0f, 20f).AddComponent<Trigger>().Checkpoint = savePoint;

		GameObject endPoint = Solid("EndPoint", 0f, 1f, -10f);
		EndPoint end = endPoint.AddComponent<EndPoint>();
		endPoint.AddComponent<interact>();
		end.ufo = Make("UFO", 0f, 50f, -100f);
		// The UFO starts with its meshes disabled. Its three-second animation and three-second
		// sound are set up but not started.
		end.ufo.AddComponent<DisableAllMesh>().Disabled = true;
		end.ufo.AddComponent<MeshRenderer>();
		Animated(end.ufo, 3f);
		end.ufo.AddComponent<AudioSource>().clip = new AudioClip("UFO", 3f);

		Solid("Fog", 0f, 0f, -500f).AddComponent<BoundaryFog>();
		GameObject ropeHead = Solid("RopeHead", -30f, 20f, 0f);
		// The rope end given here is the prefab taken out of the level above, not an object in the
		// level.
		ropeHead.AddComponent<RopeHead>().ropeEnd = ropeEnd;
		ropeHead.AddComponent<Rope>();

		// The swing runs from (60, 0) to (60, 20) in x and z, with a length of 10 in y. The Line
		// child points back to the swing object.
		GameObject swing = Make("SwingHead", 0f, 0f, 0f);
		SwingHead swingHead = swing.AddComponent<SwingHead>();
		swingHead.xStart = 60f;
		swingHead.zStart = 0f;
		swingHead.xEnd = 60f;
		swingHead.zEnd = 20f;
		swingHead.yLength = 10f;
		swingHead.line = Make("Line", 0f, 0f, 0f, parent: swing);
		swingHead.line.AddComponent<line>().swingHead = swing;
	}

	/// <summary>
	/// Builds the box level. Two boxes tagged "Box" stand at x 0 and 3, each with Block and a
	/// physics body, above a Boundary at height -5.
	/// </summary>
	static void Boxes()
	{
		foreach (string name in new[] { "Box1", "Box2" }) {
			GameObject box = Make(name, name == "Box1" ? 0f : 3f, 0f, 0f, "Box");
			box.AddComponent<Block>();
			Body(box);
		}
		Solid("Boundary", 0f, -5f, 0f).AddComponent<Boundary>();
	}
}
