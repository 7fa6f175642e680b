using UnityEngine;

public class interact : MonoBehaviour {
	public GameObject description;							//displays the name of the item


	// Use this for initialization
	void Start () {
		description = GameObject.FindGameObjectWithTag("Description");
	}
	
	public void OnLookEnter(){
		//make it show the name of the gameobject this script is attached to
		description.GetComponent<GUIText>().text = gameObject.name;
		// GetButtonDown is true only in the frame of the press, so this must run every frame while
		// the object is looked at.
		if(Input.GetButtonDown("Interact")){
			if(gameObject.GetComponent<Item>() != null){
				SendMessage("Picked");
			}
			if(GetComponent<EndPoint>() != null){
				SendMessage("Check");
			}
			if(gameObject.GetComponent<SavePoint>() != null){
				SendMessage("Save");
			}

		}
	}

	void Update () {
	
	}

}
