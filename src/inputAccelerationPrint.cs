/*
 * Prints the device acceleration that was gathered since the previous frame, with each sample
 * weighted by its duration.
 */
using UnityEngine;
public class inputAccelerationPrint : MonoBehaviour {
	public virtual void Update ()
	{
		Vector3 acceleration = Vector3.zero;
		AccelerationEvent accEvent;
		int i = 0;
		AccelerationEvent[] accEvents = Input.accelerationEvents;
		int len = accEvents.Length;
		// Example: two events of (0,1,0), each lasting 0.02 s, sum to (0,0.04,0); with no events
		// the printed value stays zero.
		for (; i < len; i = i + 1) {
			accEvent = accEvents[i];
			acceleration += accEvent.acceleration * accEvent.deltaTime;
		}
		MonoBehaviour.print(acceleration);
	}

	public virtual void Main ()
	{
	}
}
