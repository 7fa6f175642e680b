// Stand-in for the Lumos analytics service: an event is printed instead of sent.
using UnityEngine;

public static class Lumos
{
	public static void Event(string eventName)
	{
		Debug.Log("Lumos: " + eventName);
	}
}
