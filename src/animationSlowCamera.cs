using UnityEngine;

[System.Serializable]
public class animationSlowCamera : MonoBehaviour
{
	/// <summary>
	/// Main is not a Unity message name in C#. This speed applies only if called.
	/// </summary>
	public virtual void Main () {

	animation["idleCamera"].speed = 0.001f;
	}
}
