/*
 * Drives the start screen, the end-of-level screen and the switch between menu and play. OnGUI
 * draws LoadMenu only while the static gameOnGoing is false, and its buttons flip gameOnGoing, set
 * needRefresh and reload the level. Update consumes needRefresh by calling Refresh, which turns
 * the player's scripts, cameras, cursor and crosshair on or off to match gameOnGoing. When
 * PlayerHealth raises gameEnded, Update drops gameOnGoing until an end-screen button clears
 * gameEnded again.
 */
using UnityEngine;

public class MenuGUI : MonoBehaviour
{
	public string endingMessage = "";
	public float buttonHeight = 50.0f;
	public float buttonWidth;
	public Texture[] MenuTextures = new Texture[6];
	public bool gameEnded;
	public bool loadGame;
	public GameObject Crosshair;
	public GUISkin menuSkin;
	public GameObject logo;

	/// <summary>
	/// Static, so these flags outlive Application.LoadLevel: after a reload the new instance's
	/// Start and Refresh see the mode chosen before it, e.g. gameOnGoing true after Start was
	/// pressed.
	/// </summary>
	private static bool gameOnGoing;
	private static bool mainMenu = true;
	private static bool needRefresh;
	private bool optionMenu;

	private GameObject player;
	//score for ending
	private double timeConsumed = 0.0;
	/// <summary>
	/// Points per unit left at the finish; CalScore multiplies current stamina, itemQuantities[0]
	/// and itemQuantities[2] by these.
	/// </summary>
	public int StaminaPoint = 10;
	public int HookPoint = 20;
	public int ExtraCanPoint = 50; 
	/// <summary>
	/// Zero means not yet read; CalScore fills it once from TotalTimeUsed and keeps it afterwards.
	/// </summary>
	private int timeScore = 0;
	private int StaminaScore;
	private int HookScore;
	private int CanScore;
	private int totalScore;

	private float logoWidth = 0;

	//status storage
	private GameObject itemStatusStorage;

	// Use this for initialization
	void Start ()
	{	 
		itemStatusStorage = GameObject.FindWithTag ("ItemStatus"); 
		Crosshair.GetComponent<GUITexture> ().enabled = false;

		Screen.showCursor = true; 
		Screen.lockCursor = false;

		logoWidth = Screen.width / 4;
		// Screen sizes are ints, so these divide as integers; at 1920x1080 buttons are 384 - 128 =
		// 256 wide and (1080 - 360) / 8 = 90 high.
		buttonWidth = (Screen.width / 5) - (Screen.width / 15);
		buttonHeight = (Screen.height - (Screen.height / 3)) / 8;
		player = GameObject.Find ("Player");

		needRefresh = true;
	}

	/// <summary>
	/// Both flags are static, so the reloaded scene starts in play mode and its first Refresh hands
	/// control to the player.
	/// </summary>
	void LoadGame ()
	{
		mainMenu = false;
		needRefresh = true;
		gameOnGoing = true;
		Application.LoadLevel ("Pacific_Island_v5.0");
	}

	public bool GameOnGoing ()
	{
		return gameOnGoing;
	}

	void LoadMenu ()
	{
		GetComponent<Camera> ().enabled = true;

		player.GetComponent<PlayerHealth> ().PlayerCam.GetComponent<Camera> ().enabled = false;
		
		GUI.skin = menuSkin;
		if (!gameOnGoing) {
			if (mainMenu) {
				float boxWidth = Screen.width / 5;
				float boxHeight = Screen.height - (Screen.height / 3);
                // The group is Screen.width / 5 wide and starts at half width minus Screen.width /
                // 10, which centers it; button rectangles below are relative to this group.
                GUI.BeginGroup(new Rect(Screen.width / 2 - (Screen.width / 10), Screen.height / 5, boxWidth, boxHeight));

                if (!optionMenu)
                {
                    // Three buttons share one centered column at a third of the box height, at
                    // height / 1.7 and flush with its bottom; the options page reuses the same
                    // slots.
                    if (GUI.Button(new Rect(boxWidth / 2 - buttonWidth / 2, boxHeight / 3, buttonWidth, buttonHeight), MenuTextures[1]))
                    {
                        LoadGame();
                    }

                    if (GUI.Button(new Rect(boxWidth / 2 - buttonWidth / 2, boxHeight / 1.7f, buttonWidth, buttonHeight), MenuTextures[8]))
                    {
						optionMenu = true;
					}

                    if (GUI.Button(new Rect(boxWidth / 2 - buttonWidth / 2, boxHeight - buttonHeight, buttonWidth, buttonHeight), MenuTextures[3]))
                    {
						Application.Quit ();
					}
				} else {
                    if (GUI.Button(new Rect(boxWidth / 2 - buttonWidth / 2, boxHeight / 3, buttonWidth, buttonHeight), MenuTextures[6]))
                    {
                        GetComponent<Credit>().windowOn = true;
					}

                    if (GUI.Button(new Rect(boxWidth / 2 - buttonWidth / 2, boxHeight / 1.7f, buttonWidth, buttonHeight), MenuTextures[5]))
                    {
                        GetComponent<HelpWindow>().windowOn = true;
					}
					
                    if (GUI.Button(new Rect(boxWidth / 2 - buttonWidth / 2, boxHeight - buttonHeight, buttonWidth, buttonHeight), MenuTextures[7]))
                    {
						optionMenu = false;
					}
				}
                GUI.EndGroup();
			} else {
				float boxWidth = Screen.width / 2;
				float boxHeight = Screen.height - (Screen.height / 3);
                GUI.BeginGroup(new Rect(Screen.width / 2 - boxWidth / 2, Screen.height / 3.5f, boxWidth, boxHeight));

				GUI.Label (new Rect (boxWidth / 4, boxHeight / 8, boxWidth / 1.5f, boxHeight / 9), endingMessage);

				// The death screen offers load save point, restart and quit; GUI.enabled greys out
				// the save-point button while PlayGUI reports no save.
				if (player.GetComponent<PlayerHealth> ().playerDied) {					
					if (!player.GetComponent<PlayGUI> ().PlayerSaved ()) {
						GUI.enabled = false;
					} else {
						GUI.enabled = true;
					} 

					if (GUI.Button (new Rect (buttonWidth / 4, boxHeight - (buttonHeight + 43), buttonWidth + 20, buttonHeight + 20), MenuTextures [4])) {
						gameOnGoing = true;
						needRefresh = true;
						gameEnded = false;
						player.GetComponent<PlayerHealth> ().LoadSavePoint ();
					}

					// GUI.enabled applies to every control drawn after it, so it is restored here
					// to keep restart and quit clickable.
					GUI.enabled = true;
					if (GUI.Button (new Rect (boxWidth / 2 - buttonWidth / 4, boxHeight - (buttonHeight + 38), buttonWidth, buttonHeight + 10), MenuTextures [2])) {
						gameOnGoing = true;
						needRefresh = true;
						gameEnded = false;
						itemStatusStorage.GetComponent<ItemStatus>().Reset();
						player.GetComponent<PlayerHealth> ().RestartGame ();
					}

					if (GUI.Button (new Rect (boxWidth - (buttonWidth + 30), boxHeight - (buttonHeight + 26), buttonWidth, buttonHeight - 15), MenuTextures [3])) {
						Application.Quit ();
					}
				} else {
					// Recomputed on every GUI pass of the win screen; only the time part is read
					// once.
					CalScore ();					
					GUI.enabled = true;
					
					if (GUI.Button (new Rect (boxWidth / 2 - buttonWidth / 2, boxHeight - (buttonHeight + 38), buttonWidth, buttonHeight + 10), MenuTextures [2])) {
						gameOnGoing = true;
						needRefresh = true;
						gameEnded = false;
						itemStatusStorage.GetComponent<ItemStatus> ().Reset ();
						player.GetComponent<PlayerHealth> ().RestartGame ();
					}
					
					if (GUI.Button (new Rect (boxWidth - (buttonWidth + 30), boxHeight - (buttonHeight + 30), buttonWidth, buttonHeight - 15), MenuTextures [3])) {
						Application.Quit ();
					}
					
					GUI.Label (new Rect (boxWidth / 4, boxHeight / 5, boxWidth / 1.3f, boxHeight / 1.5f), 
							"Stamina left when finish:  " + player.GetComponent<PlayerHealth> ().currentStamina +
							" X " + StaminaPoint + " = " + StaminaScore + "" +
							"\n + \nGrapples left when finish:  " +
							player.GetComponent<inventory> ().itemQuantities [0] + " X " + HookPoint + " = " + HookScore + "" +
							"\n + \nFuel cans picked up:  " +
							player.GetComponent<inventory> ().itemQuantities [2] + " X " + ExtraCanPoint + " = " + CanScore + "" +
							"\n  \n =  Total Score:        " + totalScore);
				}
                GUI.EndGroup();
			}
		}
	}

	private void CalScore ()
	{
		if (timeScore == 0) { 
			timeScore = player.GetComponent<PlayerHealth>().TotalTimeUsed();
		}
			
		StaminaScore = player.GetComponent<PlayerHealth> ().currentStamina * StaminaPoint;		
		HookScore = player.GetComponent<inventory> ().itemQuantities [0] * HookPoint;
		CanScore = player.GetComponent<inventory> ().itemQuantities [2] * ExtraCanPoint;
		// Time costs one point per five seconds, truncated: stamina 40, 3 grapples, 2 cans and 302
		// s give 400 + 60 + 100 - 60 = 500.
		totalScore = (StaminaScore + HookScore + CanScore) - (timeScore / 5);
	}
	
	void drawScoreGUI(float boxWidth, float boxHeight)
	{}

	/// <summary>
	/// Both branches switch the same player components and the two cameras; only the play branch
	/// also hides the cursor, shows the crosshair and pauses PlayerHealth, which its own Update
	/// lifts once on its first frame past the intro animation.
	/// </summary>
	void Refresh () {
		if (!gameOnGoing) {
			logo.GetComponent<DisableAllMesh> ().Disabled = false;
			player.GetComponent<PlayGUI> ().enabled = false;
			player.GetComponent<inventory> ().enabled = false;
			GetComponent<Camera> ().enabled = true;
			player.GetComponent<PlayerHealth> ().PlayerCam.GetComponent<Camera> ().enabled = false;
			player.GetComponent<CharacterMotor> ().enabled = false;
			player.GetComponent<PlayerHealth> ().enabled = false;
		} else {
			logo.GetComponent<DisableAllMesh> ().Disabled = true;
			player.GetComponent<PlayerHealth> ().enabled = true;
			player.GetComponent<CharacterMotor> ().enabled = true;
			player.GetComponent<PlayGUI> ().enabled = true;
			player.GetComponent<inventory> ().enabled = true;
			GetComponent<Camera> ().enabled = false;
			player.GetComponent<PlayerHealth> ().PlayerCam.GetComponent<Camera> ().enabled = true;

			Screen.showCursor = false; 
			Screen.lockCursor = true;
		
			Crosshair.GetComponent<GUITexture> ().enabled = true;
		
			player.GetComponent<PlayerHealth> ().SetPause (true);
		} 
	}
	
	// Update is called once per frame
	void Update ()
	{	
		if (needRefresh) {
			Refresh ();
			needRefresh = false;
		}

		// gameEnded stays true until an end-screen button clears it, so meanwhile this resets the
		// flags and requests another Refresh on every frame.
		if (gameEnded) {
			//once the player failed or finished the level, this will go back to main menu
			gameOnGoing = false;
			needRefresh = true;
			Crosshair.GetComponent<GUITexture> ().enabled = false;

			Screen.showCursor = true; 
			Screen.lockCursor = false;
		} 

		// Only once a game has been started; mainMenu is cleared by LoadGame and never set back.
		if (!gameOnGoing && !mainMenu) {
			if (player.GetComponent<PlayerHealth> ().playerDied) {
				endingMessage = "Game Over, you have died!";
			} else {
				endingMessage = "Congratulations, you have complete the level!";
			}
		}
	}

	private void showHelp ()
	{
	}

	void OnGUI() {
		if (!gameOnGoing) {
			LoadMenu ();
		}
	}
}
