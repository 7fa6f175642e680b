using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps the player's stamina, which serves as health, between 0 and maxStamina. It drains stamina
/// on a timer and by fall damage, freezes timers while paused, and shows the play timer. The player
/// dies once stamina reaches 0.
/// </summary>
public class PlayerHealth : MonoBehaviour
{
	public float TimeUsedLastGame;

	public GameObject Objective1;
	public double fallEffectEndTime = 0.0;
	public bool playerDied;
	public bool gameEnd;
	//texture when player fell, suffer damage!
	public Texture blood;
	public int maxStamina = 200;
	public int currentStamina = 2;
	public int dropAmount = 1;
	public int normalDropAmount = 1;
	public int dropAmountWhenClimbing = 1;
	public int dropAmountWhenSliding = 5;
	private double second = 1.0;
	public double dropStaInterval = 5.0;
	public double dropIntervalWhenClimbing = 1.0;
	public double normalDropInterval = 5.0;
	public double nextHealthAdj = 0.0;
	public double nextStaminaDrop = 0;

	public double totalPausedTime = 0;
	public double timeWhenPause = 0;
	public double timeTillDrop = 0; //give the stamina time right to next drop
	public double TotalTimeConsumed;
	private float alphaFadeValue;
	public GameObject PlayerCam;
	public GameObject Crosshair;
	private double playerPosAngle = 0;
	private bool displayGUI = true;
	public GameObject ropeTarget;
	//fall damage
	public int lowFallDamage = 25;
	public int mediumFallDamage = 50;
	public int highFallDamage = 100;
	public float lowDistance = 30f;
	public float mediumDistance = 50f;
	public float highDistance = 70f;
	public float deathDistance = 90f;
	private bool startFalling = false;
	private float fallStartY;
	private float fallEndY;
	//game object that receies end event
	public GameObject startAndEndScreen;
	public GameObject staminaBar;
	public GameObject MaxStaminaBar;
	private bool paused = false;
	public bool isSprinting = false;
	private bool playerClimbing = false;
	//load game from save point
	private static bool loadFromCheckPoint = false;
	private bool startOfGame = false;
	private int mins;
	private int seconds;
	private GameObject notification;

	void Start()
	{
		notification = GameObject.FindWithTag ("Notification");

		//if loadFromCheckPoint is true, load game state from last save
		if (loadFromCheckPoint) {
			// Turning the animation off makes Update treat the intro as finished from the first
			// frame, so a loaded game skips it.
			GetComponent<Animation>().enabled = false;
			currentStamina = PlayerPrefs.GetInt ("currentStamina");
			// Slots 0 to 3 hold hooks, bars, gas tanks and the crossbow flag, and the keys must
			// match those used when saving. A missing key reads as 0.
			gameObject.GetComponent<inventory> ().itemQuantities[0] = PlayerPrefs.GetInt ("numOfHooks");
			gameObject.GetComponent<inventory> ().itemQuantities[1] = PlayerPrefs.GetInt ("numOfBars");
			gameObject.GetComponent<inventory> ().itemQuantities[2] = PlayerPrefs.GetInt ("numOfGasTank");
			gameObject.GetComponent<inventory> ().itemQuantities[3] = PlayerPrefs.GetInt ("HasCrossBow");
			Vector3 pos;
			pos.x = PlayerPrefs.GetFloat ("x");
			pos.y = PlayerPrefs.GetFloat ("y");
			pos.z = PlayerPrefs.GetFloat ("z");
			transform.position = pos;     
			TimeUsedLastGame = PlayerPrefs.GetFloat ("Time");
		}
	}

	public void adjStamina (int adj)
	{
		// Clamps the result to 0..maxStamina. For example, 195 + 10 with a maximum of 200 gives
		// 200, and 5 - 10 gives 0.
		if (currentStamina + adj < 0) {
			currentStamina = 0;
		} else if (currentStamina + adj > maxStamina) {
			currentStamina = maxStamina;
		} else {
			currentStamina += adj;
		}
	}

	public void setFallStartPos (float y)
	{
		fallStartY = y;
	}

	public float BarLength ()
	{
		// The float cast avoids integer division, so 50 / 200 gives 0.25 instead of 0.
		return (float)currentStamina / maxStamina;
	}

	public void SetPause (bool state)
	{//call this function when player is paused
		paused = state;
	}

	public bool Paused ()
	{//function to detect whether the game is paused or not
		return paused;
	}

	// Update is called once per frame
	void Update ()
	{
		if (!GetComponent<Animation> ().isPlaying || !GetComponent<Animation> ().enabled) {//after the flying intro animation
			staminaBar.renderer.enabled = true;
			MaxStaminaBar.renderer.enabled = true;
			PlayerCam.GetComponent<Cannon>().enabled = true;

			if (!startOfGame) {//record total time used when loading from last game
				// Counts the time spent before the intro ended as paused, so TotalTimeUsed starts
				// near 0 when play begins. An intro ending at 12 s gives totalPausedTime = 12.
				totalPausedTime = Time.timeSinceLevelLoad;
				paused = false;
				startOfGame = true;
			}

			// The start height is taken only on the first airborne frame. ApplyFallDamage clears
			// startFalling, so the next takeoff records a new start.
			if (! GetComponent<CharacterController>().isGrounded) {//once the player is falling start to record the distance for fall damage
				if (!startFalling) {
					startFalling = true;
					fallStartY = gameObject.transform.position.y;
				} 
			} else if (startFalling) {
				//Adjust fall damage based on distance fallen
				fallEndY = gameObject.transform.position.y;
				ApplyFallDamage (FallDistance ()); 			
			}

			if (GetComponent<CharacterMotor>().IsSliding()) {//when player is sliding down, stamina dropps rapidly
				// Sliding and sprinting both use the climbing interval (1 s against 5 s normally).
				// isSprinting is set further down, so this reads the previous frame's value.
				dropStaInterval = dropIntervalWhenClimbing;
				dropAmount = dropAmountWhenSliding;
			} else if (isSprinting) {
				dropStaInterval = dropIntervalWhenClimbing;
				dropAmount = normalDropAmount;
			} else {
				dropStaInterval = normalDropInterval;
				dropAmount = normalDropAmount;
			}

			//when paused player can still stand there while the game is paused.
			if (paused) {
				GetComponent<MouseLook> ().enabled = false;
				GetComponent<CharacterController> ().enabled = false;
				GetComponent<PlayerHealth> ().PlayerCam.GetComponent<MouseLook> ().enabled = false;
                // Zero marks "not captured", so each value is taken only on the first paused
                // frame.
                if (timeWhenPause == 0) { timeWhenPause = Time.timeSinceLevelLoad; }
                if (timeTillDrop == 0) { timeTillDrop = nextStaminaDrop - Time.timeSinceLevelLoad; }
			} else {
				GetComponent<MouseLook> ().enabled = true;
				GetComponent<CharacterController> ().enabled = true;
				GetComponent<PlayerHealth> ().PlayerCam.GetComponent<MouseLook> ().enabled = true;
				// Adds the pause length to totalPausedTime. Pausing at 40 s and resuming at 55 s
				// adds 15.
				if (timeWhenPause != 0) { totalPausedTime += (Time.timeSinceLevelLoad - timeWhenPause); timeWhenPause = 0; }
                if (timeTillDrop > 0)
                {
                    // Restores the remaining wait. If 2 s were left when pausing, the next drop
                    // comes 2 s after resuming.
                    nextStaminaDrop = timeTillDrop + Time.timeSinceLevelLoad;
                    timeTillDrop = 0;
                }
                else if (timeTillDrop < 0)
                {
                    // A negative value means the drop was already overdue at pause, so the overdue
                    // time shortens the next interval. With an interval of 5 and -1, the next drop
                    // comes 4 s after resuming.
                    nextStaminaDrop = Time.timeSinceLevelLoad + dropStaInterval + timeTillDrop;
                    timeTillDrop = 0;
                }
			}

            if (GetComponent<CharacterController>().isGrounded)
            {
                if (Input.GetButton("Sprint"))
                {//when sprint is hold
                    if (!playerClimbing)
                    {//if player is not climbing
                        GetComponent<CharacterMotor>().movement.maxForwardSpeed = 60;
                        GetComponent<CharacterMotor>().movement.maxSidewaysSpeed = 60;
                        dropStaInterval = dropIntervalWhenClimbing;
                        isSprinting = true;
                    }
                }
                else
                {
                    GetComponent<CharacterMotor>().movement.maxForwardSpeed = 30;
                    GetComponent<CharacterMotor>().movement.maxSidewaysSpeed = 30;
                    isSprinting = false;
                }
            }
			// The second condition allows no drop before dropStaInterval seconds into the level.
			if (Time.timeSinceLevelLoad > nextStaminaDrop && Time.timeSinceLevelLoad >= dropStaInterval && !paused) {//when it's time to drop the stamina
					dropStamina ();				
					nextStaminaDrop = Time.timeSinceLevelLoad + dropStaInterval;
			}
			// playerDied makes the death event fire only once, however long stamina stays at 0.
			if (currentStamina <= 0 && !playerDied) {//when stamina is down, player dies
					playerDied = true;
					Lumos.Event("Player died.");
			}			
			
			if (Input.GetButtonDown ("GUI")) {
					displayGUI = !displayGUI;
			}
			displayGUI = true;			
			GetComponent<inventory>().displayGUI = true;
			Crosshair.GetComponent<GUITexture> ().enabled = true;
		} else {//when it's still playing intro!
			staminaBar.renderer.enabled = false;
			MaxStaminaBar.renderer.enabled = false;
			displayGUI = false;
			GetComponent<inventory>().displayGUI = false;
			Crosshair.GetComponent<GUITexture> ().enabled = false;
			foreach (GameObject item in GetComponentInChildren<Cannon>().items) {//disable all ammos if cannon is attached
				if (item.GetComponent<DisableAllMesh>() != null)
					item.GetComponent<DisableAllMesh>().Disabled = true;
			}
		}
	}

	private float FallDistance ()
	{
		return fallStartY - fallEndY;
	}

	private void ApplyFallDamage (float distanceFallen)//apply different fall damages when falling from different levels
	{
		// Bands are half-open, and anything below lowDistance, including a negative rise, does
		// nothing. A 60 m fall takes mediumFallDamage (50). Stamina is not clamped here and may go
		// negative, which Update's <= 0 check treats as death.
		if (distanceFallen >= lowDistance && distanceFallen < mediumDistance) {
			currentStamina -= lowFallDamage;
			ShowFallEffect();
		} else if (distanceFallen >= mediumDistance && distanceFallen < highDistance) {
			currentStamina -= mediumFallDamage;
			ShowFallEffect();
		} else if (distanceFallen >= highDistance && distanceFallen < deathDistance) {
			currentStamina -= highFallDamage;
			GetComponentInChildren<AudioManagement>().PlayFallSound();
			ShowFallEffect();
		} else if (distanceFallen >= deathDistance) {
			// Sets stamina to exactly 0, whatever it was.
			currentStamina -= currentStamina;
			GetComponentInChildren<AudioManagement>().PlayFallDealthSound();
			Lumos.Event("Player died by falling.");
			ShowFallEffect();
		}

		startFalling = false;
	}

	private void ShowFallEffect ()
	{
		if (currentStamina > 0) 
		{		
			GetComponentInChildren<AudioManagement>().PlayFallSound();
		} else {
			GetComponentInChildren<AudioManagement>().PlayFallDealthSound();
		}
		// The blood overlay lasts half a second. OnGUI resets fallEffectEndTime to 0 once it
		// passes.
		fallEffectEndTime = Time.timeSinceLevelLoad + second / 2;
	}

	private void dropStamina ()
	{
		if (currentStamina > 0) {
			currentStamina -= dropAmount;
			
			staminaBar.renderer.material.color = Color.red;
		}
		// Runs even when nothing was dropped, so the bar always returns to green 0.5 s later.
		StartCoroutine(ResetBarColor());
	}

	IEnumerator ResetBarColor ()
	{
		yield return new WaitForSeconds (0.5f);
		staminaBar.renderer.material.color = Color.green;
	}

	public void LoadSavePoint ()
	{
		loadFromCheckPoint = true;
		Application.LoadLevel ("Pacific_Island_v5.0");
	}

	public void RestartGame ()
	{
		loadFromCheckPoint = false;
		Application.LoadLevel ("Pacific_Island_v5.0");
	}

	public void SetClimbingStatus (bool status) {
		playerClimbing = status;
	}

	void OnGUI ()
	{	
		//fall damage gui Effect
		if (fallEffectEndTime != 0) {
			// -1 keeps the overlay on until fallEffectEndTime is changed.
			if (Time.timeSinceLevelLoad < fallEffectEndTime || fallEffectEndTime == -1 ) {
				float alphaValue = 0.6f;
				GUI.color = new Color (1, 1, 1, alphaValue);
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), blood);					
			} else { 
				fallEffectEndTime = 0;
			}
		}

		if (displayGUI) {
		}

		//End of game or player died, prepare the data for score function
		if ((playerDied || gameEnd) && !startAndEndScreen.GetComponent<MenuGUI> ().gameEnded) {		
			startAndEndScreen.GetComponent<MenuGUI> ().gameEnded = true; 
			Lumos.Event ("Player Health: " + currentStamina + "\nGrapples: " + GetComponent<inventory>().itemQuantities[0] +
				"\nHeath Packs: " + GetComponent<inventory>().itemQuantities[1] +
				"\nFuel Cans: " + GetComponent<inventory>().itemQuantities[2]);
		}
		Timer ();

		//give a message that tells the player press esc to skip cutscene animation during cutscene
		if (GetComponent<Animation> ().isPlaying && GetComponent<Animation> ().enabled) {
			notification.GetComponent<GUIText> ().text = "Press 'esc' to skip cutscene.";
		} else {
			// Clears only the cutscene hint, leaving any other notification text in place.
			if (notification.GetComponent<GUIText>().text == "Press 'esc' to skip cutscene.")
				notification.GetComponent<GUIText>().text = "";
		}
	}

	void OnControllerColliderHit (ControllerColliderHit hit)
	{
	}

	private void Timer ()
	{	//GUI Timer displaying only
		// While paused, the shown time stays at its last value.
		if (!paused) {
			mins = TotalTimeUsed() / 60;
			seconds = TotalTimeUsed() % 60;
		} 
		string timer = mins + " mins " + seconds + " seconds";
		GUI.color = Color.black;
		GUI.Label (new Rect (10, Screen.height / 8, Screen.width / 10, 40), timer);
	}

	public int TotalTimeUsed ()
	{//score calculation, give the total time from the very beginning when user loaded from save point
		// Each term is truncated on its own. With 100.7, 12.9 and 30.5 this gives 100 - 12 + 30 =
		// 118.
		return (int)Time.timeSinceLevelLoad - (int)totalPausedTime + (int)TimeUsedLastGame;
	}
}
