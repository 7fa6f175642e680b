/*
 * Writes a checkpoint to PlayerPrefs and shows a timed "Game Saved" notice. Save stores stamina,
 * the four inventory counts, position and a play-time total, then notifies PlayGUI and ItemStatus,
 * plays a sound and logs a Lumos event. Save only sets saveActionHappen; the next Update calls
 * PrintText, which writes the text and sets textEnd. A later Update clears the text once level
 * time reaches textEnd.
 */
using UnityEngine;

public class SavePoint : MonoBehaviour {
	private GameObject player;
	public double textEnd;
	public double timeToShowText = 2.0;
	private GameObject itemStatusStorage;
	private GameObject notification;

	private bool saveActionHappen = false;
	private bool animationPlayed = false;
	// Use this for initialization
	public GUISkin skin;
	void Start () {
		player = GameObject.Find ("Player");
		itemStatusStorage = GameObject.FindWithTag("ItemStatus");
		notification = GameObject.FindWithTag ("Notification");
	}
	
	// Update is called once per frame
	void Update () {
		// A textEnd of 0 means no notice is showing; saving at 12.5 s with timeToShowText 2 clears
		// the text on the first frame at or after 14.5 s.
		if (Time.timeSinceLevelLoad >= textEnd && textEnd != 0) {
			notification.GetComponent<GUIText>().text = string.Empty;
			textEnd = 0.0;
		}

		if (saveActionHappen) {
			PrintText();
		}
	}

	void PrintText () {
		notification.GetComponent<GUIText> ().text = "Game Saved";
		textEnd = Time.timeSinceLevelLoad + timeToShowText;
		saveActionHappen = false;
	}

	public void Save () {
		Vector3 position = player.transform.position;
		PlayerPrefs.SetInt ("currentStamina", player.GetComponent<PlayerHealth>().currentStamina);
		PlayerPrefs.SetInt ("numOfHooks", player.GetComponent<inventory>().itemQuantities[0]);
		PlayerPrefs.SetInt ("numOfBars", player.GetComponent<inventory>().itemQuantities[1]);
		PlayerPrefs.SetInt ("numOfGasTank", player.GetComponent<inventory>().itemQuantities[2]);
		PlayerPrefs.SetInt ("HasCrossBow",player.GetComponent<inventory>().itemQuantities[3]);
		PlayerPrefs.SetFloat ("x", position.x);
		PlayerPrefs.SetFloat ("y", position.y);
		PlayerPrefs.SetFloat ("z", position.z);
		// Level time minus paused time plus time carried over from the last game, e.g. 100 − 10 +
		// 50 = 140 seconds.
		PlayerPrefs.SetFloat ("Time", Time.timeSinceLevelLoad - (float)player.GetComponent<PlayerHealth>().totalPausedTime + player.GetComponent<PlayerHealth>().TimeUsedLastGame);
		player.GetComponent<PlayGUI>().setPlayerSaved(true);
		print("Saved");
		// The child Animation plays only on this point's first save; later saves skip it.
		if (!animationPlayed) {
			GetComponentInChildren<Animation>().Play();
			animationPlayed = true;
		}
		itemStatusStorage.GetComponent<ItemStatus>().Saved();
		saveActionHappen = true;
		player.GetComponentInChildren<AudioManagement>().PlaySaveSound();
		Lumos.Event ("Player Saved at: " + position + "\n With " + player.GetComponent<inventory>().itemQuantities[0] 
		          + " Grapples, " + player.GetComponent<inventory>().itemQuantities[1] + " HealthPack and " + 
		          player.GetComponent<inventory>().itemQuantities[2] + " fuel cans."+ "\nStamina: " + player.GetComponent<PlayerHealth>().currentStamina);
	}

	void OnGUI () {
	}
}
