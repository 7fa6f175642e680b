/*
 * Each frame casts a 5-unit ray from the main camera through the screen centre and calls
 * OnLookEnter on any hit object with an interact component. Hitting nothing, or an object without
 * one, clears the Description text.
 */
using UnityEngine;

public class Select : MonoBehaviour {
	public RaycastHit hit;
	private GameObject description;
	private GameObject notification;
	public Color textColor;

	// Use this for initialization
	void Start () {
		description = GameObject.FindWithTag ("Description");
		notification = GameObject.FindWithTag ("Notification");
		// Both tagged GUIText objects must exist at Start; their materials are tinted black only
		// here.
		description.GetComponent<GUIText>().material.color = Color.black;
		notification.GetComponent<GUIText>().material.color = Color.black;
	}
	
	// Update is called once per frame
	void Update () {
		// Casts ray should hit at center of the screen
		Ray ray = Camera.main.ScreenPointToRay (new Vector3(Screen.width/2, Screen.height/2, 0));
		if (Physics.Raycast (ray, out hit, 5f)) {
			if (hit.collider.gameObject.GetComponent<interact>() != null) {
				hit.collider.gameObject.GetComponent<interact>().OnLookEnter();
			}
			else if (hit.collider.gameObject.GetComponent<interact>() == null) {
				description.GetComponent<GUIText>().text = string.Empty;
			}
		}
		else {
			description.GetComponent<GUIText>().text = string.Empty;
		}
	}
}
