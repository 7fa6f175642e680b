/*
 * While windowOn is set, it draws a Help window with key-binding rows, each a texture beside its
 * description, plus a mouse image to the right. The close button clears windowOn. All sizes come
 * from the screen when the component is created.
 */
using UnityEngine;

public class HelpWindow : MonoBehaviour
{
	public bool windowOn;
	public GUISkin skin;
	public Texture close;
	public Texture mouse;
	/// <summary>
	/// Must hold at most six entries, because row i reads descriptions[i] and that array has six.
	/// </summary>
	public Texture[] helpScreenTextures = new Texture[6] ; 
	string[] descriptions = new string[6];
	Rect windowRect;
	float imgHeight = Screen.height / 8 ; 
	float imgWidth = Screen.height / 8 * 2 ; 
	float mouseHeight = Screen.height / 1.5f ; 
	float windowWidth = Screen.width / 1.4f; 
	float windowHeight = Screen.height / 1.2f ;

	// Use this for initialization
	void Start ()
	{
		windowRect = new Rect(Screen.width/2 - windowWidth/2, 20, windowWidth, windowHeight);
		descriptions[0] = "Use W, A, S, D keys to move."; 
		descriptions[1] = "Hold 'Left-Shift' to Sprint, beware, sprinting will cause stamina to drop faster!"; 
		descriptions[2] = "Use Spacebar to jump."; 
		descriptions[3] = "Use keys 1, 2, 3 to switch between items."; 
		descriptions[4] = "Use E key to interact with object."; 
		descriptions[5] = "Use ESC key to open menu in game."; 

	}
		
	// Update is called once per frame
	void Update ()
	{
	
	}

	void DoMyWindow (int windowID)
	{
		if(GUI.Button(new Rect(windowWidth - 30, -5, 30, 30), close)) {
			windowOn = false; 
		
		}
		int i = 0 ; 
		foreach(Texture texture in helpScreenTextures) {
			
			// Rows are imgHeight apart; on an 800-pixel-high screen imgHeight is 100 and imgWidth
			// 200, so row 2 starts at y = 220.
			GUI.DrawTexture(new Rect(50, (20 + imgHeight * i), imgWidth, imgHeight), texture, ScaleMode.ScaleToFit, true) ; 
			GUI.Label(new Rect(50 + imgWidth, (30 + imgHeight * i),Screen.width / 5, imgHeight), descriptions[i]) ;  	
			i++;
		}
	
		// The mouse image sits right of the label column at x = 200 + imgWidth + Screen.width / 5,
		// two-thirds of the screen tall and half as wide.
		GUI.DrawTexture(new Rect(200 + imgWidth + Screen.width / 5, windowHeight / 8, mouseHeight / 2, mouseHeight), mouse ) ;
		
	}
	
	void OnGUI() {
		GUI.skin = skin;
		// This resets any tint so the window draws in its own colours.
		GUI.color = Color.white ; 
		if(windowOn) {
			windowRect = GUI.Window (0, windowRect, DoMyWindow, "Help");	
		
		}
	}
}
