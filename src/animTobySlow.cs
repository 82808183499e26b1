using UnityEngine;

[System.Serializable]
public class animTobySlow : MonoBehaviour
{
	/// <summary>
	/// Main is not a Unity message name in C#. This idle speed applies only if called.
	/// </summary>
	public virtual void Main () {

	animation["idleT"].speed = 0.1f;
	}
}
