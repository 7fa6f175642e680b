/*
 * Check compares the count in inventory slot 2 with gameFinishedQuantity, 3 by default. When the
 * count is high enough, it reveals the ufo and starts its animation and sound. Update then keeps
 * the player facing the ufo until that animation ends. It then sets gameEnd and logs the total
 * time once.
 */
using UnityEngine;

public class EndPoint : MonoBehaviour {

	GameObject player; 
	bool gameFinished ; 
	public int gameFinishedQuantity = 3;
	public GameObject ufo ;                 


	// Use this for initialization
	void Start () {

		player = GameObject.Find("Player") ; 

	}
	
	// Update is called once per frame
	void Update () {
		if(gameFinished) 
		{
				// Enabled but no longer playing means the animation has finished; clearing
				// gameFinished makes this branch run only once.
				if(ufo.GetComponent<Animation>().enabled && !ufo.GetComponent<Animation>().isPlaying) {
						player.GetComponent<PlayerHealth>().gameEnd = true ;
                        Lumos.Event("Player Finish.\n Finishing time: " + player.GetComponent<PlayerHealth>().TotalTimeUsed() + " Seconds");
						gameFinished = false ;

            
				}
			
			else {
			
				player.transform.LookAt(ufo.transform) ;
			
			}
		}
	}
	
	void Check() {
		
		if(player.GetComponent<inventory>().itemQuantities[2] >= gameFinishedQuantity)
		{
			
			ufo.GetComponent<DisableAllMesh>().Disabled = false ;
			ufo.GetComponent<Animation>().enabled = true ;
			ufo.GetComponent<Animation>().Play() ;
			ufo.GetComponent<AudioSource>().Play() ;

			gameFinished = true  ; 
		}
		
		print("Check");
	}
}
