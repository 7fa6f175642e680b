using UnityEngine;

public class FirstHealthPack : MonoBehaviour {


	public GameObject Objective2 ;
	int timesShown;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// timesShown makes this run once, on the first frame Objective2 is triggered.
		if(Objective2.GetComponent<Objective>().triggered && timesShown == 0) {
			print("create mesh");
			GetComponent<MeshRenderer>().enabled = true ;  
			(GetComponent("Halo") as Behaviour).enabled = true ; 
			timesShown++; 
		}
	}
}
