using UnityEngine;

[System.Serializable]
public class animationSlowLean : MonoBehaviour
{
	/// <summary>
	/// Main runs once when the script loads, and sets the lean and idle speeds.
	/// </summary>
	public virtual void Main () {
	animation["leanLeftB"].speed = 0.8f;
	animation["leanRightB"].speed = 0.8f;
	animation["idleB"].speed = 0.2f;
	}
}
