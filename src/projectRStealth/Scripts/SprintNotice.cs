using UnityEngine;

/// <summary>
/// Shows the sprint hint once the player's Animation stops or is disabled, then removes this object
/// after time seconds.
/// </summary>
public class SprintNotice : MonoBehaviour {

	public float time;
	public GameObject player;
	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
	}
	
	// Update is called once per frame
	void Update () {
		if(!player.GetComponent<Animation>().isPlaying || player.GetComponent<Animation>().enabled == false){
			GetComponent<GUIText>().text = "Hold 'Left Shift' to sprint,\n sprint will cause your stamina to drop faster.";
			Destroy (this.gameObject, time);
		}
	}
}
