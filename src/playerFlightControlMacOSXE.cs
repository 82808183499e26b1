/*
 * Every physics step, clears isKinematic and pushes the rigidbody along world +z with force 10.
 */
using UnityEngine;
public class playerFlightControlMacOSXE : MonoBehaviour {
	public virtual void FixedUpdate ()
	{
		this.rigidbody.isKinematic = false;
		this.rigidbody.AddForce(Vector3.forward * 10.0f);
	}

	public virtual void Main ()
	{
	}
}
