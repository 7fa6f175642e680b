// Replacement for the rope script Rope: once its target is set, it makes the rope body between
// itself and the target, which the player can enter to climb.
using UnityEngine;

public class Rope : MonoBehaviour
{
	public Transform target;
	GameObject body;

	void Update()
	{
		if (target != null && body == null) {
			body = new GameObject("RopeBody");
			body.transform.position = (transform.position + target.position) / 2f;
			body.AddComponent<TubeRenderer>();
			body.AddComponent<Collider>();
		}
	}
}
