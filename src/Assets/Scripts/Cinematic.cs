/*
 * Tracks whether this object's Animation is playing and records when it first starts and first
 * stops after level load. While the menu reports the game ongoing, OnGUI draws black bars over the
 * top and bottom tenth of the screen. The bars fade in over 5 seconds during playback and fade out
 * over 4 seconds after it stops.
 */
using UnityEngine;

public class Cinematic : MonoBehaviour {

	double screenRatio ;
	public bool ModeOn;
	public Texture Black; 

	float animationFinish;
	float animationStart;
	float alphaFadeValue;
	public GameObject Menu;



	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {

		if(GetComponent<Animation>().isPlaying  && GetComponent<Animation>().enabled ) {


				ModeOn = true ; 
				
				// Zero means unset, so only the first start and the first stop in a level are
				// recorded; later plays reuse those times.
				if(animationStart == 0f ) { 
				
				animationStart = Time.timeSinceLevelLoad ; 
			
			} 
			
		}

			
			
		else {
				ModeOn = false ; 
			if(animationFinish == 0f) {	
					animationFinish = Time.timeSinceLevelLoad ;
			
			} 
			
		}
		

	}	

	
		void OnGUI ()
	{

		if( Menu.GetComponent<MenuGUI>().GameOnGoing() ) {
		if(ModeOn)  
		{
				
				alphaFadeValue = (Time.timeSinceLevelLoad - animationStart) / 5; 

				GUI.color = new Color (0, 0, 0, alphaFadeValue);
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height / 10 ), Black);
				GUI.DrawTexture (new Rect (0, Screen.height - Screen.height / 10 , Screen.width, Screen.height / 10), Black);
			
		}


		else {
				
		
				// If playback stopped at 10 s, alpha is 1 at 10, 0.5 at 12 and 0 at 14.
				alphaFadeValue = ((animationFinish + 4) - Time.timeSinceLevelLoad) / 4;

				GUI.color = new Color (0, 0, 0, alphaFadeValue);
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height / 10 ), Black);
				GUI.DrawTexture (new Rect (0, Screen.height - Screen.height / 10 , Screen.width, Screen.height / 10), Black);

		}
		
		}
		
	}
}
