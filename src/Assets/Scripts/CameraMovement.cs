/*
 * Each GUI pass draws a full-screen texture tinted black that fades from opaque toward transparent
 * over the first five seconds.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour {

 public Texture blur;
 float alphaFadeValue; 
	
	void Start() {
	
	}
	
	void Update() {
		
	}
	
	void BlurCamera(int time) {
	}
	void OnGUI ()
	{
		
		// At Time.time 0 alpha is 1, at 2.5 it is 0.5, and it reaches 0 at 5.
		alphaFadeValue = (5-Time.time) / 5;

		GUI.color = new Color (0, 0, 0, alphaFadeValue);
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), blur);
		
		
	}

}
