// Replacement for Unity's first-person controller script MouseLook (Standard Assets): there is no mouse,
// and nothing of it but enabled is used.
using UnityEngine;

public class MouseLook : MonoBehaviour
{
}
