/*
 * Shows the pause menu that Esc toggles during play, and keeps the static save flag that MenuGUI
 * reads. During the intro animation Esc skips it and moves the player to startPosition; afterwards
 * it toggles showPauseMenu, forwards it to PlayerHealth.SetPause and frees or locks the cursor.
 */
using UnityEngine;


public class PlayGUI : MonoBehaviour
{
	private bool showPauseMenu;
	public GUISkin menuSkin;
	public float buttonHeight = 50.0f;
	public float buttonWidth;
	public string Objectives;
	public Texture[] PauseMenuTexutres = new Texture[4];
	public GameObject startPosition;

	/// <summary>
	/// Static, so it survives the level reloads that loading a save or restarting triggers.
	/// </summary>
	private static bool playerSaved = false;
	private float logoWidth = 0;
	private float boxWidth;
	private float boxHeight;

	//status storage
	private GameObject itemStatusStorage;

	// Use this for initialization
	void Start ()
	{
		itemStatusStorage = GameObject.FindWithTag ("ItemStatus"); 
		boxWidth = Screen.width / 3;
		boxHeight = Screen.height / 1.4f;
		logoWidth = (Screen.width / 4);
		buttonWidth = (Screen.width / 5) - (Screen.width / 15);
		buttonHeight = (Screen.height - (Screen.height / 3)) / 8;
	}

	public bool PlayerSaved ()
	{
		return playerSaved;
	}

	public void setPlayerSaved (bool state)
	{
		playerSaved = state;
	}

	// Update is called once per frame
	void Update ()
	{
		if (Input.GetButtonDown ("Esc")) {
			// While the intro animation is playing and enabled, Esc ends it instead of pausing.
			if (!GetComponent<Animation> ().isPlaying || !GetComponent<Animation> ().enabled) {
				showPauseMenu = !showPauseMenu; 
				GetComponent<PlayerHealth> ().SetPause (showPauseMenu);
				Screen.showCursor = showPauseMenu; 
				Screen.lockCursor = !showPauseMenu;
			} else {
				GetComponent<Animation>().enabled = false;
				transform.position = startPosition.transform.position;
				transform.rotation = startPosition.transform.rotation;
			}
		}
	}

	void OnGUI ()
	{
		GUI.skin = menuSkin;
		if (showPauseMenu) {
			GUI.BeginGroup (new Rect (Screen.width / 2 - Screen.width / 6, Screen.height / 7, boxWidth, boxHeight));
			
			GUI.Box (new Rect (0, 0, boxWidth, boxHeight), "Game Pasued");
			GUI.Label (new Rect (boxWidth / 2 - logoWidth / 2, 0, logoWidth, logoWidth / 2), PauseMenuTexutres [0]);
			
			// Load save point stays greyed out until setPlayerSaved(true) has been called.
			if (!playerSaved) {
				GUI.enabled = false;
			} else {
				GUI.enabled = true;
			}
			if (GUI.Button (new Rect (0, boxHeight / 3.5f, buttonWidth, buttonHeight + 60), PauseMenuTexutres [1])) { 
				// SendMessage calls the method on every component of this object that has it, here
				// PlayerHealth, which reloads the level from PlayerPrefs.
				SendMessage ("LoadSavePoint");
			}
			
			GUI.enabled = true;
			
			if (GUI.Button (new Rect (0, boxHeight / 2.1f, buttonWidth, buttonHeight), PauseMenuTexutres [2])) {
				// Item status is reset before the reload, as the MenuGUI end screen also does.
				itemStatusStorage.GetComponent<ItemStatus>().Reset();
				SendMessage ("RestartGame");
			}
			
			if (GUI.Button (new Rect (0, boxHeight / 1.45f, buttonWidth, buttonHeight / 1.5f), PauseMenuTexutres [4])) {
				GetComponent<HelpWindow>().windowOn = true;
			}
			
			if (GUI.Button (new Rect (0, boxHeight - buttonHeight - 20, buttonWidth, buttonHeight - 30), PauseMenuTexutres [3])) {
				Application.Quit ();
			}
			
			GUI.Label (new Rect (boxWidth / 2, boxHeight / 3, boxWidth / 2, boxHeight / 1.2f), 
					Objectives, "PauseMenuLabel");
			
			GUI.EndGroup ();
		} 
	}
}
