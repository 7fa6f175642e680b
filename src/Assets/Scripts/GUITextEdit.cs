using UnityEngine;

public class GUITextEdit : MonoBehaviour {

	public float x ; 
	public float y ; 
	// Use this for initialization
	void Start () {
		x = Screen.width / 20;
		y = Screen.height / 20;
	}
	
	// Update is called once per frame
	void Update () {
			
	
		// Places the text x from the left and y from the top: 1920x1080 gives x 96, y 54, offset
		// (-864, 486).
		guiText.pixelOffset = new Vector2( - Screen.width / 2 + x, Screen.height / 2 - y );
	}
}
