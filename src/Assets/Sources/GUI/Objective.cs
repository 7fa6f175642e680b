using UnityEngine;

/// <summary>
/// One step of an objective chain. When the named object reaches it, the active state passes to
/// nextObjective.
/// </summary>
public class Objective : MonoBehaviour {
	public GameObject nextObjective;
	public bool triggered = false;
	public bool triggerAtStart;
	public bool timerDeath; //whether the objective's triggered state will change by time. If not, it only changes when player hit the bound
	public string gameObjectName = "";

	private bool letPlayerGo = false;
	
	public GameObject halo;
	public float triggeredPeriod = 10; //how long the objective lasts when timerDeath is true
	private float endTime;	

	private GameObject player;
	private bool hasCollidedWithObject;

	// Use this for initialization
	void Start ()
	{
		player = GameObject.Find ("Player");
		endTime = Time.timeSinceLevelLoad + triggeredPeriod;
	}


	// Update is called once per frame
	void Update ()
	{
		if (triggered) {
			GetComponentInChildren<TextMesh>().renderer.enabled = true;
			(GetComponent("Halo") as Behaviour).enabled = true;
		} else {
			GetComponentInChildren<TextMesh>().renderer.enabled = false;
			(GetComponent("Halo") as Behaviour).enabled = false;
			// Pushed forward while inactive, so the countdown starts when the objective turns on.
			// Turned on at 42 s with a period of 10, it ends at 52 s.
			endTime = Time.timeSinceLevelLoad + triggeredPeriod;
		}

		if (timerDeath && Time.timeSinceLevelLoad >= endTime && triggered) {//if it's time dependent and time is up
			triggered = false;
		}

		// Once the chain has moved on, distance no longer re-activates this objective.
		if (!hasCollidedWithObject && !timerDeath && triggerAtStart) //if it's not time dependent and starts running at start, visibility depends on the distance from the player
		{
			if (GetComponentInChildren<ObjectiveText>().distanceFromPlayer > 170f) {//when it's too far away from the player, it's hidden
				triggered = false;	
			} else {//when it comes close, it shows up
				triggered = true;	
			}
		}
	}

	void OnTriggerEnter(Collider hit) {
		if (hit.gameObject.name == gameObjectName) {
			// The chain advances only if this objective was active, but a matching hit always
			// deactivates it.
			if (nextObjective != null && triggered)
			{
				nextObjective.GetComponent<Objective>().triggered = true;	
				hasCollidedWithObject = true;
			}
			triggered = false;
		}
	}
}
