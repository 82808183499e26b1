using UnityEngine;

[System.Serializable]
public class animationSlowTryAgain : MonoBehaviour
{
	/// <summary>
	/// Main is not a Unity message name in C#. This speed applies only if called.
	/// </summary>
	public virtual void Main () {

	animation["tryAgain"].speed = 0.2f;
	}
}
