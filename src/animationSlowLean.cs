using UnityEngine;

[System.Serializable]
public class animationSlowLean : MonoBehaviour
{
	/// <summary>
	/// Main is not a Unity message name in C#. These speeds apply only if called.
	/// </summary>
	public virtual void Main () {
	animation["leanLeftB"].speed = 0.8f;
	animation["leanRightB"].speed = 0.8f;
	animation["idleB"].speed = 0.2f;
	}
}
