// Replacement for the rope script TubeRenderer: it only marks the rope body.
using UnityEngine;

public class TubeRenderer : MonoBehaviour
{
}
