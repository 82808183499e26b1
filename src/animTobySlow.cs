using UnityEngine;

[System.Serializable]
public class animTobySlow : MonoBehaviour
{
	/// <summary>
	/// Main runs once when the script loads, and slows the idle clip.
	/// </summary>
	public virtual void Main () {

	animation["idleT"].speed = 0.1f;
	}
}
