using UnityEngine;

[System.Serializable]
public class animationSlowLeanToby : MonoBehaviour
{
	/// <summary>
	/// Main runs once when the script loads, and sets the lean and idle speeds.
	/// </summary>
	public virtual void Main () {
	animation["leanLeftT"].speed = 0.4f;
	animation["leanRightT"].speed = 0.4f;
	animation["idleT"].speed = 0.3f;

	}
}
