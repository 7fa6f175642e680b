/*
 * Holds the player's item counts and draws a three-slot hotbar at the bottom centre of the screen,
 * plus a fuel-can counter at the top right. Start seeds the counts from the starting-amount
 * fields. PickUp raises them, and Update moves the highlight between slots from three hotkeys
 * unless a child Cannon is reloading. OnGUI redraws everything on each GUI event, drawing the
 * selected slot at usedBoxPixel size with usedSquare and the others at boxPixel with square.
 */
using UnityEngine;

public class inventory : MonoBehaviour {
	
	/// <summary>
	/// Slot meaning follows Start and SavePoint: 0 hooks, 1 bars, 2 gas cans, 3 saved as the
	/// crossbow flag.
	/// </summary>
	public int[] itemQuantities = new int[4];
	public Texture square;
	public Texture usedSquare;
	public Texture[] icons = new Texture[4];
	public int boxPixel = 80;
	
	public int gameFinishedQuantity = 1;
	
	/// <summary>
	/// Highlighted slot; Update only ever sets 3, 0 or 1, and OnGUI tests for exactly those three
	/// values.
	/// </summary>
	public int usedItemIndex = 1;
	
	public int numberOfHooks = 20;
	public int numberOfCans = 3;
	public int numberOfBars = 0;
	
	public bool displayGUI = true;

	public GUISkin skin;
	private GUISkin defaultskin;

	public Texture[] buttons = new Texture[2];
	public int usedBoxPixel;
	public int iconPixel;

	private GameObject player;

	public int hotKeySize;
	private int spaceBetween = 3;
	// Use this for initialization
	void Start () {
		// Computed once here, e.g. 1920 / 50 = 38 pixels, and not recomputed if the screen size
		// changes.
		hotKeySize = Screen.width / 50;
		player = GameObject.Find("Player");
		// Zeroes every slot, so index 3 stays 0 even if it was set in the inspector.
		for (int i = 0; i < itemQuantities.Length; i++) {
			itemQuantities[i] = 0;
		}
		// Derived sizes overwrite any inspector value; with boxPixel 80 they give 85 for the
		// selected box and 77 for icons.
		usedBoxPixel = boxPixel + 5;
		iconPixel = boxPixel - 3;
		itemQuantities [0] = numberOfHooks;
		itemQuantities [1] = numberOfBars;
		itemQuantities [2] = numberOfCans;
	}

	/// <summary>
	/// Index 0 gains 3 per pickup and any other slot gains 1; an index outside 0–3 throws
	/// IndexOutOfRangeException.
	/// </summary>
	public void PickUp(int index){
		if (index == 0) {
			itemQuantities[index] += 3;
		} else {
			itemQuantities[index] ++;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Needs a Cannon on this object or a child; while it is reloading the selection cannot
		// change.
		if (!GetComponentInChildren<Cannon> ().reload) {
						// The three input names must exist in the Input Manager; Shortkey1 selects
						// the left slot (3), Shortkey2 the middle (0), Shortkey3 the right (1).
						if (Input.GetButtonDown ("Shortkey1")) {
								usedItemIndex = 3;
						}
				
						if (Input.GetButtonDown ("Shortkey2")) {
								usedItemIndex = 0;
						}
						if (Input.GetButtonDown ("Shortkey3")) {
								usedItemIndex = 1;
						}
				}
	}


	void OnGUI () {
		if (displayGUI) {
			defaultskin = GUI.skin;
			GUI.skin = skin;
			
			// Left slot shows icons[3]; on 1920x1080 with boxPixel 80 it sits at x = 960 − (80 +
			// 40 + 3) = 837, y = 990, and when selected at 960 − (85 + 42 + 3) = 830, y = 985.
			if (usedItemIndex != 3) {
				GUI.Label (new Rect (Screen.width / 2 - (boxPixel + boxPixel / 2 + spaceBetween), Screen.height - boxPixel - 10, boxPixel, boxPixel), square);
				// The icon is inset by (80 − 77) / 2 = 1 pixel horizontally and 3 pixels down
				// inside the box.
				GUI.Label (new Rect ( Screen.width / 2 - (boxPixel + boxPixel / 2 + spaceBetween) + (boxPixel-iconPixel)/2, Screen.height - (boxPixel + 10) + (boxPixel - iconPixel), iconPixel, iconPixel), icons[3]);
				// The hotkey badge is offset up and left by a third of its size, and its y uses
				// usedBoxPixel in both branches, so it does not move when the slot is selected.
				GUI.Label(new Rect(  Screen.width / 2 - (boxPixel + boxPixel / 2 + spaceBetween) - hotKeySize / 3, Screen.height - usedBoxPixel - 10 - hotKeySize / 3, hotKeySize, hotKeySize), buttons[0]);
			}
			else {
				GUI.Label (new Rect (Screen.width / 2 - (usedBoxPixel + usedBoxPixel / 2 + spaceBetween), Screen.height - usedBoxPixel - 10, usedBoxPixel, usedBoxPixel), usedSquare);
				GUI.Label (new Rect ( Screen.width / 2 - (usedBoxPixel + usedBoxPixel / 2 + spaceBetween) + 2, Screen.height - (usedBoxPixel + 10) + 2, usedBoxPixel - 4, usedBoxPixel - 4), icons[3]);
				GUI.Label(new Rect(  Screen.width / 2 - (usedBoxPixel + usedBoxPixel / 2 + spaceBetween) - hotKeySize / 3, Screen.height - usedBoxPixel - 10 - hotKeySize / 3, hotKeySize, hotKeySize), buttons[0]);
			}
			
			// Middle slot is centred on the screen, e.g. x = 960 − 40 = 920.
			if (usedItemIndex != 0) {
				GUI.Label (new Rect (Screen.width / 2 - boxPixel / 2, Screen.height - boxPixel - 10, boxPixel, boxPixel), square);
				GUI.Label (new Rect ( Screen.width / 2 - boxPixel / 2 + (boxPixel-iconPixel)/2, Screen.height - (boxPixel + 10) + (boxPixel - iconPixel), iconPixel, iconPixel), icons[0]);
				GUI.Label(new Rect(  Screen.width / 2 - boxPixel / 2 - hotKeySize / 3, Screen.height - usedBoxPixel - 10 - hotKeySize / 3, hotKeySize, hotKeySize), buttons[1]);
			}
			else {
				GUI.Label (new Rect (Screen.width / 2 - usedBoxPixel / 2, Screen.height - usedBoxPixel - 10, usedBoxPixel, usedBoxPixel), usedSquare);
				GUI.Label (new Rect ( Screen.width / 2 - usedBoxPixel / 2 + 2, Screen.height - (usedBoxPixel + 10) + 2, usedBoxPixel - 4, usedBoxPixel - 4), icons[0]);
				GUI.Label(new Rect(  Screen.width / 2 - usedBoxPixel / 2 - hotKeySize / 3, Screen.height - usedBoxPixel - 10 - hotKeySize / 3, hotKeySize, hotKeySize), buttons[1]);
			}
			
			
			// Right slot starts past the middle one plus the gap, e.g. x = 960 + 40 + 3 = 1003.
			if (usedItemIndex != 1) {
				GUI.Label (new Rect (Screen.width / 2 + boxPixel / 2 + spaceBetween, Screen.height - boxPixel - 10, boxPixel, boxPixel), square);
				GUI.Label (new Rect ( Screen.width / 2 + boxPixel / 2 + spaceBetween + (boxPixel-iconPixel)/2, Screen.height - (boxPixel + 10) + (boxPixel - iconPixel), iconPixel, iconPixel), icons[1]);
				GUI.Label(new Rect(  Screen.width / 2 + boxPixel / 2 + spaceBetween - hotKeySize / 3, Screen.height - usedBoxPixel - 10 - hotKeySize / 3, hotKeySize, hotKeySize), buttons[2]);
			}
			else {
				GUI.Label (new Rect (Screen.width / 2 + usedBoxPixel / 2 + spaceBetween, Screen.height - usedBoxPixel - 10, usedBoxPixel, usedBoxPixel), usedSquare);
				GUI.Label (new Rect ( Screen.width / 2 + usedBoxPixel / 2 + spaceBetween + 2, Screen.height - (usedBoxPixel + 10) + 2, usedBoxPixel - 4, usedBoxPixel - 4), icons[1]);
				GUI.Label(new Rect(  Screen.width / 2 + usedBoxPixel / 2 + spaceBetween - hotKeySize / 3, Screen.height - usedBoxPixel - 10 - hotKeySize / 3, hotKeySize, hotKeySize), buttons[2]);
			}
			// Hook and bar counts are placed from usedBoxPixel whatever the selection, so they
			// stay fixed as the highlight moves.
			GUI.Label (new Rect (Screen.width / 2 - (usedBoxPixel / 2 + 3) - 6, Screen.height - boxPixel - 10, boxPixel, boxPixel), itemQuantities[0].ToString());
			GUI.Label (new Rect (Screen.width / 2 + usedBoxPixel / 2 - 10, Screen.height - usedBoxPixel - 10, usedBoxPixel, usedBoxPixel), itemQuantities[1].ToString());
			GUI.Label (new Rect (Screen.width - 128, 20, 128, 128), icons[2]);
			
			// Set only after the textures are drawn, so within this pass the black tint applies
			// only to the count label below.
			GUI.color = Color.black;
			// Shows the can count over a fixed 5, e.g. "3 / 5" with the default numberOfCans.
			GUI.Label (new Rect (Screen.width - 160, 148, 128, 20), itemQuantities[2] + " / 5");
		}
	}
}
