using UnityEngine;

/// <summary>
/// Holds a swingHead reference, shown in the Inspector as a public field.
/// </summary>
public class line : MonoBehaviour {
	public GameObject swingHead;							//The part of the arm the player must swing from
	void Start () {
		
	}
	
	void Update () {
	


	}
}
