using UnityEngine;

public class StaminaBar : MonoBehaviour {

	public GameObject Bar;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Scales Bar along z only. Requires a PlayerHealth on this same object.
		Bar.transform.localScale = new Vector3(1f, 1f, GetComponent<PlayerHealth>().BarLength());
		if (GetComponent<PlayerHealth>().BarLength() < 0.3){
					}
	}
}
