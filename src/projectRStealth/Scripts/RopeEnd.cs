/*
 * Freezes a rope end after it has hit something, once it drops below ropeLength under its start
 * height or, while still between the two heights, moves at a shallow angle.
 */
using UnityEngine;

public class RopeEnd : MonoBehaviour {
	public bool ropeEndFroze = false;
	public bool floorCollided = false;
	public double angle;
	public float startingY;
	public float ropeEndY;
	public double minAngle = 30.0;
	public float ropeLength = 10.0f;
	// Use this for initialization
	void Start () {
		startingY = transform.position.y;
		// Fixed at Start, e.g. a start height of 20 with length 10 gives a freeze height of 10.
		ropeEndY = startingY - ropeLength;
	}
	
	// Update is called once per frame
	void Update () {
		if (floorCollided) {
			// Elevation of the velocity in degrees, asin(|vy| / |v|); velocity (3, −4, 0) gives
			// about 53°, above minAngle 30, so no freeze. A zero velocity gives NaN, which fails
			// the angle test.
			angle = Mathf.Asin (Mathf.Abs (rigidbody.velocity.y) / rigidbody.velocity.magnitude) * 180 / Mathf.PI;
			if (transform.position.y < ropeEndY) {
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				ropeEndFroze = true;
			} 
			else if (transform.position.y > ropeEndY) {
				if (transform.position.y < startingY && angle < minAngle) {
					rigidbody.constraints = RigidbodyConstraints.FreezeAll;
					ropeEndFroze = true;
				}
			}
		}
	}

	void OnCollisionEnter (Collision theCollision) {
		floorCollided = true;
	}
}
