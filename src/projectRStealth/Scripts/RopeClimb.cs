/*
 * Puts the player into climbing state while this object's trigger overlaps anything with a
 * TubeRenderer, raising the CharacterController slope limit to 90 degrees on entry and setting it
 * to 60 on exit.
 */
using UnityEngine;

public class RopeClimb : MonoBehaviour {
	public bool playerCollided = false; 
	public bool setClimb = false;
	public GameObject player;

	// Use this for initialization
	void Start () {
		// Looked up by name, so an object called Player must exist before any trigger event
		// arrives.
		player = GameObject.Find ("Player");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.GetComponent<TubeRenderer>() != null) {
			Debug.Log ("collided with rope");
			player.GetComponent<PlayerHealth>().SetClimbingStatus(true);
			player.GetComponent<CharacterController>().slopeLimit = 90f;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.gameObject.GetComponent<TubeRenderer>() != null) {
			Debug.Log ("exit rope");
			player.GetComponent<PlayerHealth>().SetClimbingStatus(false);
			player.GetComponent<CharacterController>().slopeLimit = 60f;
		}
	}
}
