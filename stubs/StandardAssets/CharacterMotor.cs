// Replacement for Unity's first-person controller script CharacterMotor (Standard Assets):
// it moves the CharacterController by the Vertical and Horizontal axes, and tells when the player slides.
using UnityEngine;

public class CharacterMotorMovement
{
	public float maxForwardSpeed = 10f;
	public float maxSidewaysSpeed = 10f;
}

public class CharacterMotor : MonoBehaviour
{
	public bool canControl = true;
	public CharacterMotorMovement movement = new CharacterMotorMovement();

	void Update()
	{
		if (canControl) {
			Vector3 direction = new Vector3(Input.GetAxis("Horizontal") * movement.maxSidewaysSpeed, 0f, Input.GetAxis("Vertical") * movement.maxForwardSpeed);
			GetComponent<CharacterController>().Move(transform.rotation * direction * Time.deltaTime);
		}
	}

	public bool IsSliding()
	{
		CharacterController controller = GetComponent<CharacterController>();
		if (!controller.isGrounded)
			return false;
		Vector3 normal = controller.groundNormal;
		return Mathf.Asin(Mathf.Sqrt(normal.x * normal.x + normal.z * normal.z) / normal.magnitude) * 180 / Mathf.PI > controller.slopeLimit;
	}
}
