/*
 * Plays footsteps on Snow-tagged ground: the walking clip at speeds above 0.3 and below 30, the
 * running clip at 30 or more, and silence otherwise. Update stops the sound when the player is
 * airborne, the game has ended or the player has died.
 */
using UnityEngine;

public class WalkingSound : MonoBehaviour {
	public AudioSource audioSource;
	
	public AudioClip walkingOnShow;
	public AudioClip runningOnShow;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (!GetComponent<CharacterController>().isGrounded) {
			audioSource.Stop();
		}
		if (GetComponent<PlayerHealth>().gameEnd == true) {
			audioSource.Stop();
		}
		if (GetComponent<PlayerHealth>().playerDied == true) {
			audioSource.Stop();
		}
	}

	void OnControllerColliderHit (ControllerColliderHit hit) {

		if (hit.gameObject.tag == "Snow") {
			if (GetComponent<CharacterController>().velocity.magnitude > 0.3 && GetComponent<CharacterController>().velocity.magnitude < 30) {
				// The clip is swapped only when it differs, so a clip already playing keeps going
				// through repeated hits instead of restarting.
				if (audioSource.clip != walkingOnShow) {
					audioSource.Stop ();
					audioSource.clip = walkingOnShow;

				}
				if (!audioSource.isPlaying) {
					audioSource.Play ();
				}
			}
			else if (GetComponent<CharacterController>().velocity.magnitude >= 30) {
				if (audioSource.clip != runningOnShow) {
					audioSource.Stop ();
					audioSource.clip = runningOnShow;

				}
				if (!audioSource.isPlaying) {
					audioSource.Play ();
				}
			}
			else {
							audioSource.Stop ();
			}
		} 
		else {
			audioSource.Stop();
		}
	}
}
