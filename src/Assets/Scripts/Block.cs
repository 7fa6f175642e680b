/*
 * Drains health by the impact speed of each collision faster than 0.5, and reloads the Main scene
 * once at most one object tagged Box remains.
 */
using UnityEngine;

public class Block : MonoBehaviour
{
        public float health = 20f;

        void OnCollisionEnter(Collision collision)
        {

                if (collision.relativeVelocity.magnitude > 0.5)
                {
                        // A hit at 3 units per second subtracts 3.
                        health -= collision.relativeVelocity.magnitude;

                }
                if (GameObject.FindGameObjectsWithTag("Box").Length <= 1)
                {
                        Application.LoadLevel("Main");
                }
        }
}
