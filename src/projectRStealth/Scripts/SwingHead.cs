/*
 * Places a swing pivot above the midpoint of two ground points and moves the player between them.
 * Start sets the head at the midpoint, height y + yLength, tilts it toward one side and stretches
 * the child line. Each use call then alternates, teleporting the player to the end or start x/z
 * and rotating the head across. connectToStart records which side the player is on, and Start must
 * run before use.
 */
using UnityEngine;

public class SwingHead : MonoBehaviour {
	public float xStart;
	public float zStart;
	public float xEnd;
	public float zEnd;
	public float y;
	public float yLength;
	public GameObject line;
	public GameObject target;

	public bool connectToStart = false;
	public bool posUpdateRequired = false;
	private GameObject player;
	public Vector3 headPos;
	private float theta;
	private float magnitude;
	private float baseLength;
	private Vector3 pos;

	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Player");
		findMidPoint ();
		transform.position = headPos;


		float theta1, theta2;
		float zAxis = Mathf.Abs (zEnd - zStart)/2;
		float xAxis = Mathf.Abs (xEnd - xStart)/2;

		// Twice the angle from vertical to one side, in degrees: a half-gap of 3 with yLength 3
		// gives atan(1)·2 = 90, and Start rotates by half, 45.
		theta1 = Mathf.Atan (zAxis / yLength) * 2 * 180 / Mathf.PI;
		theta2 = Mathf.Atan (xAxis / yLength) * 2 * 180 / Mathf.PI;

		if (headPos.x > xStart) {
			theta2 = -theta2;
		}
		if (headPos.z < zStart) {
			theta1 = -theta1;
		}

		print (theta1);
		print (theta2);
		gameObject.transform.Rotate(theta1/2, 0, theta2/2, Space.World);

		// baseLength is half the distance from the half-gaps, e.g. 3 and 4 give 2.5, so with
		// yLength 6 the magnitude is 6.5.
		baseLength = Mathf.Sqrt(zAxis * zAxis + xAxis * xAxis) / 2;
		magnitude = Mathf.Sqrt(baseLength * baseLength + yLength * yLength);
		Debug.Log("magnitude: " + magnitude);
		// The line grows by magnitude + 5 and shifts down the same amount in local space, so it
		// extends downward from the head.
		this.line.transform.localScale += new Vector3(0, magnitude + 5, 0);
		this.line.transform.localPosition -= new Vector3(0, magnitude + 5, 0);

		connectToStart = true;
	}

	public void use () {
		if (connectToStart) {

			// Only x and z change; the player keeps the current height.
			player.transform.position = new Vector3(xEnd, player.transform.position.y, zEnd);
			connectToStart = false;

			float theta1, theta2;
			float zAxis = Mathf.Abs (zEnd - zStart)/2;
			float xAxis = Mathf.Abs (xEnd - xStart)/2;
			
			theta1 = Mathf.Atan (zAxis / yLength) * 2 * 180 / Mathf.PI;
			if (zStart > zEnd) {
				theta1 = -theta1;
			}
			theta2 = Mathf.Atan (xAxis / yLength) * 2 * 180 / Mathf.PI;
			if (xStart > xEnd) {
				theta2 = -theta2;
			}
			print (theta1);
			print (theta2);
			// Rotates by the full angle, twice Start's half tilt, to swing the head across; the
			// sign tests are reversed in the other branch, so the two calls turn in opposite
			// directions.
			gameObject.transform.Rotate (-theta1, 0, theta2, Space.World);
		}
		else {
			player.transform.position = new Vector3(xStart, player.transform.position.y, zStart);
			connectToStart = true;

			float theta1, theta2;
			float zAxis = Mathf.Abs (zEnd - zStart)/2;
			float xAxis = Mathf.Abs (xEnd - xStart)/2;
			
			theta1 = Mathf.Atan (zAxis / yLength) * 2 * 180 / Mathf.PI;
			if (zStart < zEnd) {
				theta1 = -theta1;
			}
			theta2 = Mathf.Atan (xAxis / yLength) * 2 * 180 / Mathf.PI;
			if (xStart < xEnd) {
				theta2 = -theta2;
			}
			print (theta1);
			print (theta2);
			gameObject.transform.Rotate (-theta1, 0, theta2, Space.World);
		}
	}

	void findMidPoint () {
		headPos.x = (xEnd + xStart) / 2;
		headPos.z = (zEnd + zStart) / 2;
		headPos.y = y + yLength;
	}

	// Update is called once per frame
	void Update () {

	}
}
