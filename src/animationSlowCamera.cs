using UnityEngine;

[System.Serializable]
public class animationSlowCamera : MonoBehaviour
{
	/// <summary>
	/// Main runs once when the script loads, and slows the camera clip.
	/// </summary>
	public virtual void Main () {

	animation["idleCamera"].speed = 0.001f;
	}
}
