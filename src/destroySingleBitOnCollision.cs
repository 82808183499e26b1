/*
 * Starts a timer each time this object collides and removes the object once the timer ends.
 */
using UnityEngine;
using System.Collections;
public class destroySingleBitOnCollision : MonoBehaviour {
	public int timeVanish;

	public destroySingleBitOnCollision ()
	{
		this.timeVanish = 5;
	}

	/// <summary>
	/// Unity runs this collision handler as a coroutine, so every contact starts its own wait, and
	/// the first one to finish destroys the object.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter (Collision collision)
	{
		yield return new WaitForSeconds(this.timeVanish);
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main ()
	{
	}
}
