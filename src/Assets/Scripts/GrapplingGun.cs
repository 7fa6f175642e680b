/*
 * Drives a fired grapple: while in flight it is destroyed once it is maxRange (150) from the
 * player. On hitting a body without a rigidbody, or a RopeHead, it freezes in place and after 0.5
 * s starts pulling the player toward itself. It ends when the player is within 10 units or presses
 * Fire2. Every ending clears Cannon's reload so another shot can be fired.
 */
using UnityEngine;

public class GrapplingGun : MonoBehaviour {
	 
	public float Speed = 1.5f; 
	public float maxRange = 150f;
	public bool connected ; 
	double delayTime ; 
	
	GameObject player ;
	
	Vector3 velocity = Vector3.zero;

	void Start () {
		
		player = GameObject.Find("Player");
		
	}
	
	// Update is called once per frame
	void Update ()  {

		if(connected) {
			if(Time.timeSinceLevelLoad >= delayTime ) {
				
				Vector3 pullVector = transform.position - player.transform.position;
				
				// The step scales with the remaining offset: 30 units away at 60 fps moves 30 × 6
				// / 60 = 3 units this frame, so the pull slows as it closes.
				player.GetComponent<CharacterController>().Move(pullVector * Time.deltaTime * 6);

			}
			
			if( Vector3.Distance (player.transform.position, transform.position) < 10 ) {

				// Only when the hook is above the player is the fall start height reset to the
				// player's current height.
				if(gameObject.transform.position.y > player.transform.position.y){
					player.GetComponent<PlayerHealth>().setFallStartPos(player.transform.position.y);
				} 	
				
				player.GetComponentInChildren<Cannon>().reload = false ;
				// Destroy takes effect at the end of the frame, so the Fire2 check below can still
				// run this frame and repeat the cleanup.
				Destroy(gameObject);
			}
				
			if(Input.GetButtonDown("Fire2"))  
			{
                Lumos.Event("Player disconnected grappling gun.");
				if(gameObject.transform.position.y > player.transform.position.y) { 
					player.GetComponent<PlayerHealth>().setFallStartPos(player.transform.position.y);
				}
				player.GetComponentInChildren<Cannon>().reload = false ;
				Destroy(gameObject);

			}

		}
		
		else 
		{
				if(Vector3.Distance (player.transform.position, transform.position) >= maxRange)
			{
				
				player.GetComponentInChildren<Cannon>().reload = false ;
				Destroy(gameObject);
			}	
		}
		
		
	}
	
	void OnCollisionEnter(Collision hit)
	{
		// Kinematic stops physics from moving the hook further, and the delay gives half a second
		// before the pull starts.
		if(hit.gameObject.rigidbody == null || hit.gameObject.GetComponent<RopeHead>() != null) { 
				rigidbody.isKinematic = true;
				connected = true;
				delayTime = Time.timeSinceLevelLoad + 0.5;
		}

		print(hit.gameObject.name);
	}
}
