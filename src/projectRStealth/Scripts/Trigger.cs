/*
 * Calls Save on the linked Checkpoint's SavePoint when an object named Player enters this trigger,
 * and re-arms when it leaves, so standing inside saves once.
 */
using UnityEngine;

public class Trigger : MonoBehaviour
{
  public GameObject Checkpoint;

  bool Triggered = false;

    // Use this for initialization
  void Start()
  {

  }

  // Update is called once per frame
  void Update()
  {

  }
    /// <summary>
    /// Only the name is checked; every other collider is ignored.
    /// </summary>
    void OnTriggerEnter(Collider collider)
    {
        switch (collider.gameObject.name)
        {
            case "Player":
                if (!Triggered)
                {
                    Checkpoint.GetComponent<SavePoint>().Save();
                    Triggered = true;
                }


                break;
        }
    }

    void OnTriggerExit(Collider collider)
    {
        switch (collider.gameObject.name)
        {
            case "Player":
                Triggered = false;
            break;
        }
    }
}
