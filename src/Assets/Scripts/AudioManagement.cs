/*
 * Plays one of five assigned clips through a single shared AudioSource. Each Play method swaps in
 * its clip when the source holds a different one, then calls Play, so a new request cuts off
 * whatever that source was playing; Item calls PlayFuelCanSound on pickup.
 */
using UnityEngine;

public class AudioManagement : MonoBehaviour
{
	public AudioSource audioSource;
	public AudioClip HookHit;
	public AudioClip FuelCan;
	public AudioClip Save;
	public AudioClip Fall;
	public AudioClip FallDealth;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}


	public void PlayHookHitSound() {
			if (audioSource.clip != HookHit) {
					audioSource.clip = HookHit;
			}
		
			// Play restarts from the beginning even when the clip was already assigned.
			audioSource.Play ();

	}
	public void PlayFuelCanSound() {
		if (audioSource.clip != FuelCan) {
				audioSource.clip = FuelCan;
		}
		
		audioSource.Play ();
		
	}
	public void PlaySaveSound() {
		if (audioSource.clip != Save) {
				audioSource.clip = Save;
		}
		
		audioSource.Play ();
		
	}
	public void PlayFallSound() {
		if (audioSource.clip != Fall) {
				audioSource.clip = Fall;
		}
		
		audioSource.Play ();
		
	}
	public void PlayFallDealthSound() {
		if (audioSource.clip != FallDealth) {
				audioSource.clip = FallDealth;
		}
		
		audioSource.Play ();
		
	}
}
