/*
 * Detects collisions from objects carrying a GrapplingGun but takes no action on them.
 */
using UnityEngine;

public class Boundary : MonoBehaviour
{
	

	void OnCollisionEnter(Collision collision)
	{
		
		if (collision.gameObject.GetComponent<GrapplingGun>() != null)
		{
		}
	}
}
