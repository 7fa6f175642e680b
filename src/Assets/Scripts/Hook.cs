/*
 * Destroys itself 5 s after spawning, or on touching anything with a Rope component. While
 * refreshRequired is true, the next Update shows or hides all Parts renderers according to
 * MeshEnabled. It then clears refreshRequired, so a later change to MeshEnabled needs
 * refreshRequired set again.
 */
using UnityEngine;

public class Hook : MonoBehaviour {

	public bool MeshEnabled ; 
	public bool refreshRequired = true; 
	public GameObject[] Parts = new GameObject[6];

	// Use this for initialization
	void Start () {
		Destroy (gameObject, 5);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(MeshEnabled && refreshRequired) {
		
			EnableMesh() ; 
			refreshRequired = false; 
			
		}
		
		else if(!MeshEnabled && refreshRequired) {
		
			DisableMesh() ; 
			refreshRequired = false; 
			
		}
		
		
		
	}
	
	void OnCollisionEnter(Collision hit) {
		if(hit.gameObject.GetComponent<Rope>() != null)  {
			print("hitRopeHead");
			Destroy(gameObject);
		}
		
	print(hit.gameObject.name);
	}
	
	void DisableMesh() {
	
		// Every Parts slot must be assigned and have a renderer, because both loops touch each
		// one.
		foreach(GameObject part in Parts ) { 
			
			part.renderer.enabled = false;
		}
		
	}
	
	void EnableMesh() {
	
			foreach(GameObject part in Parts ) { 
			
			part.renderer.enabled = true;
		}
		
	}
	
}
