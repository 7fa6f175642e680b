/*
 * When an object with PlayerHealth enters this trigger, it logs the event and marks the Player as
 * dead.
 */
using UnityEngine;

public class BoundaryFog : MonoBehaviour {

	public GameObject player ; 

	void Start() 
	{

		player = GameObject.Find("Player") ; 
	}
	 void OnTriggerEnter(Collider hit) {
		if(hit.gameObject.GetComponent<PlayerHealth>() != null) {	
			print("collided with fog") ; 
			Lumos.Event("collided with fog");
			// The flag is set on the Player found by name in Start, not on the object that
			// entered.
			player.GetComponent<PlayerHealth>().playerDied = true ;  
		} 
	}
}
