/*
 * Acts as a pickup: when the object named Player enters its trigger, it adds ItemIndex to the
 * inventory. It then marks StaticVariableIndex as taken in ItemStatus, plays the pickup sound,
 * logs and destroys itself. Each frame it also destroys itself if its slot is already marked
 * taken, which removes pickups restored as collected.
 */
using UnityEngine;

public class Item : MonoBehaviour {

	public int StaticVariableIndex;
	public int ItemIndex; 
	GameObject ItemStatusStorage;
	GameObject Player ; 
	void Start () {
	
		Player = GameObject.Find("Player") ;
		ItemStatusStorage = GameObject.FindWithTag("ItemStatus"); 
	}
	
	void Picked() {
		Player.GetComponent<inventory>().PickUp(ItemIndex);
		ItemStatusStorage.GetComponent<ItemStatus>().SetStatus(StaticVariableIndex, 1); 
		Player.GetComponentInChildren<AudioManagement>().PlayFuelCanSound();
        Lumos.Event("Player pick up: " + gameObject.name + " " + StaticVariableIndex);

        
		Destroy (gameObject) ;
	}
	// Update is called once per frame
	void Update () {
	
		if(ItemStatusStorage.GetComponent<ItemStatus>().GetStatus(StaticVariableIndex) == 1) {
		
			Destroy(gameObject) ;
		}
	}
		

	
	 void OnTriggerEnter(Collider collider)
	{

			// The match is on the exact object name, not on a tag or component.
			switch(collider.gameObject.name) 
			{
			case "Player" : 
				Picked(); 
				break;
			}
	}
}
