using UnityEngine;

[System.Serializable]
public class animationSlowLeanToby : MonoBehaviour
{
	/// <summary>
	/// Main is not a Unity message name in C#. These speeds apply only if called.
	/// </summary>
	public virtual void Main () {
	animation["leanLeftT"].speed = 0.4f;
	animation["leanRightT"].speed = 0.4f;
	animation["idleT"].speed = 0.3f;

	}
}
