using UnityEngine;

public class ErrorMsg : MonoBehaviour {

	double stopTime; 
	bool msgDisplayed = false; 
	double displayTime = 5;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// msgDisplayed keeps the text from being cleared every frame.
		if(Time.time > stopTime && msgDisplayed) {
			guiText.text = string.Empty;
			msgDisplayed = false;
		}
	}
	
	/// <summary>
	/// A new message replaces the old one and restarts the five-second timer.
	/// </summary>
	public void DisplayMsg(string msg) {
		guiText.text = msg;
		stopTime = Time.time + displayTime;
		msgDisplayed = true;
	}
}
