using UnityEngine;

[System.Serializable]
public class animAggyIdleSlow : MonoBehaviour
{
	/// <summary>
	/// Main is not a Unity message name in C#. This idle speed applies only if called.
	/// </summary>
	public virtual void Main () {

	animation["idleA"].speed = 0.2f;
	}
}
