using UnityEngine;

public class ObjectiveText : MonoBehaviour {
	
	private GameObject player;
	public float distanceFromPlayer;
	public Color color = Color.blue;
	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Player");
		renderer.material.color = color;
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt (player.transform.position);
		CalculateDistanceFromPlayer ();

		if (distanceFromPlayer > 30 && distanceFromPlayer < 160) {//change font size based on the distance from the player 
			// The cast happens before halving, so 101.7 gives 50. At 160 or beyond, the last size
			// is kept.
			GetComponent<TextMesh>().fontSize = (int)distanceFromPlayer / 2;
		} else if (distanceFromPlayer <= 30) {
			GetComponent<TextMesh>().fontSize = 15;
		}
	}

	void CalculateDistanceFromPlayer ()
	{
		// Straight-line distance, the same as Vector3.Distance.
		distanceFromPlayer = Mathf.Sqrt (Mathf.Pow(player.transform.position.x - transform.position.x, 2) + Mathf.Pow(player.transform.position.y - transform.position.y, 2) + Mathf.Pow(player.transform.position.z - transform.position.z, 2)); 
	}
}
