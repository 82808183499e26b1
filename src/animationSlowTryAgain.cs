using UnityEngine;

[System.Serializable]
public class animationSlowTryAgain : MonoBehaviour
{
	/// <summary>
	/// Main runs once when the script loads, and slows the try-again clip.
	/// </summary>
	public virtual void Main () {

	animation["tryAgain"].speed = 0.2f;
	}
}
