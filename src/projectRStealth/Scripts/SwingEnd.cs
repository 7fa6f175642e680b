using UnityEngine;

public class SwingEnd : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Empty and private, like the callbacks, so it has no effect.
	/// </summary>
	void Use () {

	}
	// Update is called once per frame
	void Update () {
	
	}
}
