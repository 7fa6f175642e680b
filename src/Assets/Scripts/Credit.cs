/*
 * While windowOn is set, it shows the credit text in a centred window a third of the screen wide,
 * using the skin's Credit style; the close button clears windowOn.
 */
using UnityEngine;

public class Credit : MonoBehaviour
{
	public string credit; 
	public bool windowOn;
	public GUISkin skin;
	public Texture close;
	float vScrollbarValue;
	Rect windowRect;
	Vector2 scrollViewVector = Vector2.zero;
	/// <summary>
	/// Both sizes are computed once, from the screen size when the component is created.
	/// </summary>
	float windowWidth = Screen.width / 3; 
	float windowHeight = Screen.height / 1.2f ;

	

	void Start ()
	{
		windowRect = new Rect(Screen.width/2 - windowWidth/2, 20, windowWidth, windowHeight);
	}
		
	void Update ()
	{

	}

	void DoMyWindow (int windowID)
	{
		GUIStyle style = GUI.skin.GetStyle("Credit");
		// The button sits in the window's top-right corner, 30 pixels square.
		if(GUI.Button(new Rect(windowWidth - 30, -5, 30, 30), close)) {
			windowOn = false; 
		
		}
		GUI.Label(new Rect(0,20, windowWidth, windowHeight-50), credit, style) ;
	}
	
	void OnGUI() {
		GUI.skin = skin;
		if(windowOn) {
			windowRect = GUI.Window (0, windowRect, DoMyWindow, "Credit");	
		
		}
	}
}
