/*
 * Toggles the attached Light on or off at random, once every flickerSpeed seconds.
 */
using UnityEngine;
using System.Collections;
public class flickeringLight : MonoBehaviour {
	public float flickerSpeed;
	private int randomizer;

	public flickeringLight ()
	{
		this.flickerSpeed = 0.07f;
	}

	public virtual IEnumerator Main ()
	{
		// The random value drawn on one pass sets the light on the next pass, and the field starts
		// at 0, so the first pass turns the light off.
		while (true) {
			if (this.randomizer == 0) {
				this.light.enabled = false;
			} else {
				this.light.enabled = true;
			}
			// The float overload gives a value from 0 to 1.1, and the cast drops the fraction, so
			// only draws from 1 to 1.1 give 1 (light on).
			this.randomizer = (int)UnityEngine.Random.Range(0, 1.1f);
			yield return new WaitForSeconds(this.flickerSpeed);
		}
	}
}
