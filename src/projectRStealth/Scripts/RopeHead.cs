/*
 * Spawns a rope end when hit by an object named Grappling_Hook2_Prefab, then, once that end has
 * frozen, points this object's Rope component at it.
 */
using UnityEngine;

public class RopeHead : MonoBehaviour {
	public bool floorCollided = false;
	public bool createRopeEnd = false;
	public bool ropeConnected = false;
	public GameObject ropeEnd;
	public GameObject target;
	private GameObject player;
	public double angle;
	public float y;
	public float magnitude;
	private Vector3 pos;
	private int collisionCount = 0;
	private bool ropeCreated = false;
	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Player");
	}
	
// Update is called once per frame
	void Update () {
		// After the end freezes, Rope.target is reassigned on every frame.
		if (target != null) {
			if (target.GetComponent<RopeEnd>().ropeEndFroze) {
				gameObject.GetComponent<Rope>().target = target.transform;
			}
		}
	}

	void DropRope () {
		// Spawns at the player's PlayerHealth.ropeTarget position; ropeCreated then blocks any
		// further spawns, so later hook hits do nothing.
		pos = player.GetComponent<PlayerHealth>().ropeTarget.transform.position;
		target = Instantiate(ropeEnd, pos, Quaternion.identity) as GameObject;
			target.rigidbody.velocity = Vector3.zero;
			ropeCreated = true;
		Lumos.Event ("Player use grapple rope.");
	}

	void OnCollisionEnter (Collision hit) {
		if (hit.gameObject.name == "Grappling_Hook2_Prefab" && !ropeCreated){
			DropRope ();
			print ("hit by hook");
			player.GetComponentInChildren<AudioManagement>().PlayHookHitSound();
		}
	}
}
