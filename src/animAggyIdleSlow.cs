using UnityEngine;

[System.Serializable]
public class animAggyIdleSlow : MonoBehaviour
{
	/// <summary>
	/// Main runs once when the script loads, and slows the idle clip.
	/// </summary>
	public virtual void Main () {

	animation["idleA"].speed = 0.2f;
	}
}
