/*
 * Each frame reads the Player's inventory selection and counts, shows the matching held model and
 * picks which prefab, if any, Fire1 launches. Slot 0 throws Rope and slot 1 uses a health pack to
 * restore stamina. Slot 3 fires Grapple from Launcher. Firing the grapple sets reload, which takes
 * movement control from CharacterMotor until the spawned GrapplingGun clears it. Every launch,
 * rope or grapple, spends one unit of itemQuantities[0].
 */
using UnityEngine;

public class Cannon : MonoBehaviour {

	public bool Limited; 

	/// <summary>
	/// Indices 0 and 2 are toggled through DisableAllMesh and index 1 through its MeshRenderer, so
	/// all three must be assigned.
	/// </summary>
	public GameObject[] items = new GameObject[3];

	// Grappling Gun Connecting part 
	public float force ;
	public GameObject Grapple;
	public GameObject ProjectilePrefab;
	public GameObject Rope;
	public GameObject Launcher;
	public AudioClip shoot;

	//Health Pack info 
	public int healthPack = 15; 

	
	/// <summary>
	/// The latest reason nothing can be launched; it is printed each frame while ProjectilePrefab
	/// is null.
	/// </summary>
	string errorMessage;
	GameObject player;

	/// <summary>
	/// True while a fired grapple is in flight or attached; GrapplingGun resets it.
	/// </summary>
	public bool reload;
	GameObject projectile;
		
	void Start () 
	{
		player = GameObject.Find("Player");
	}
	
	void Update () 
	{     
		//Grappling gun function 
		if(player.GetComponent<inventory>().usedItemIndex == 0) 
		{
			// The rope model shows only while rope stock is nonzero; otherwise nothing is shown
			// and no prefab is chosen.
			if(player.GetComponent<inventory>().itemQuantities[0] != 0) 
			{
				items[0].GetComponent<DisableAllMesh>().Disabled = false ; 
				items[1].GetComponent<MeshRenderer>().enabled = false ; 
				items[2].GetComponent<DisableAllMesh>().Disabled = true ; 
				ProjectilePrefab = Rope ; 

			}
			
			else 
			{
				items[0].GetComponent<DisableAllMesh>().Disabled = true ; 
				items[1].GetComponent<MeshRenderer>().enabled = false ; 
				items[2].GetComponent<DisableAllMesh>().Disabled = true ; 
				errorMessage = ("You don't have any grappling hooks left.") ;
				ProjectilePrefab = null ; 
			}
			
		}

		// Health pack functin 
		else if(player.GetComponent<inventory>().usedItemIndex == 1) 
		{
			// The prefab stays null in both branches, so the shared launch code below never runs
			// for this slot; Fire1 is handled here instead.
			if(player.GetComponent<inventory>().itemQuantities[1] != 0) 
			{
					items[0].GetComponent<DisableAllMesh>().Disabled = true ; 
					items[1].GetComponent<MeshRenderer>().enabled = true ; 
					items[2].GetComponent<DisableAllMesh>().Disabled = true ; 
					ProjectilePrefab = null ; 
						
			}
			else 
			{
					items[0].GetComponent<DisableAllMesh>().Disabled = true ; 
					items[1].GetComponent<MeshRenderer>().enabled = false ; 
					items[2].GetComponent<DisableAllMesh>().Disabled = true ; 
					ProjectilePrefab = null ; 
			}

			// With packs left, one press adds healthPack (15 by default) stamina and removes one
			// pack, so 3 packs become 2.
			if (Input.GetButtonDown("Fire1")) { 
				if(player.GetComponent<inventory>().itemQuantities[1] != 0) 
				{
					player.GetComponent<PlayerHealth>().adjStamina(healthPack); 
					player.GetComponent<inventory>().itemQuantities[1]--;

			
					Lumos.Event("Player use Health Pack.");
					
				}

				else {
				
					errorMessage = ("You don't have any stamina bars left.") ; 
				}
				
			}
		}

		// Grappling Gun function 
		else if(player.GetComponent<inventory>().usedItemIndex == 3) 
		{
			
			if(player.GetComponent<inventory>().itemQuantities[3] != 0)
			{
				items[0].GetComponent<DisableAllMesh>().Disabled = true ; 
				items[1].GetComponent<MeshRenderer>().enabled = false ; 
				items[2].GetComponent<DisableAllMesh>().Disabled = false ; 

			}
			
			else 
			{
				items[0].GetComponent<DisableAllMesh>().Disabled = true ; 
				items[1].GetComponent<MeshRenderer>().enabled = false ; 
				items[2].GetComponent<DisableAllMesh>().Disabled = true ; 
			}

			// The grapple needs both the gun (slot 3) and at least one unit of slot 0 as ammo; the
			// clip is set here so the Play below uses the shoot sound.
			if(player.GetComponent<inventory>().itemQuantities[0] != 0 && player.GetComponent<inventory>().itemQuantities[3] != 0) 
			{
				if (GetComponent<AudioSource>().clip != shoot) {
					GetComponent<AudioSource>().clip = shoot;
				}
				ProjectilePrefab = Grapple;
				
			}
			
			else  
			{
				ProjectilePrefab = null ; 
			}
		}
		
	if(ProjectilePrefab != null) 
	{
		// Firing is blocked only when the game is paused and the player's animation is playing at
		// the same time.
		if(!player.GetComponent<PlayerHealth>().Paused() || !player.GetComponent<Animation>().isPlaying) {

		if(!player.GetComponent<PlayerHealth>().gameEnd && Input.GetButtonDown ("Fire1")) 
		{ 
			// In gun mode a new shot waits until the previous grapple clears reload.
			if(player.GetComponent<inventory>().usedItemIndex == 3) { 

				if(reload != true) {		 
					player.GetComponent<inventory>().itemQuantities[0]--;
					// Spawns 5 units ahead of Launcher along its forward axis, names it after the
					// prefab and pushes it along its own local z by force.
					projectile = Instantiate(ProjectilePrefab,Launcher.transform.position + Launcher.transform.forward * 5, transform.rotation) as GameObject ;   
					projectile.name = ProjectilePrefab.name ; 
					projectile.rigidbody.AddRelativeForce(new Vector3(0,0,force));
					reload = true;

					// The shot sound plays only while the menu reports the game as ongoing.
					if(player.GetComponent<Cinematic>().Menu.GetComponent<MenuGUI>().GameOnGoing()) {
						GetComponent<AudioSource>().Play ();
					}
					Lumos.Event("Player shot grappling gun.");
					
					
				}

			} 
			
			else {

			    // Rope mode has no reload gate, so each Fire1 press throws another rope while
			    // stock lasts.
			    player.GetComponent<inventory>().itemQuantities[0]--;
				projectile = Instantiate(ProjectilePrefab,Launcher.transform.position + Launcher.transform.forward * 5, transform.rotation) as GameObject ;   
				projectile.name = ProjectilePrefab.name ; 
				projectile.rigidbody.AddRelativeForce(new Vector3(0,0,force));

			
				Lumos.Event("Player threw grapple.");
					
			}	
		} 
	}
	}
	
	else if(errorMessage != null)
	{
		print(errorMessage) ;
	}
	
	// This is written every frame, so canControl follows reload continuously.
	if(reload) 
	{

		player.GetComponent<CharacterMotor>().canControl = false;
	}

	else {
	
		
	player.GetComponent<CharacterMotor>().canControl = true;
	}

	} 
}
