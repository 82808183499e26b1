/*
 * Crossfades to waveHello while cameraSwitch.timeToWave is set, and clears the flag two seconds
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class animWaveHello : MonoBehaviour
{
	public virtual void Update()
	{
		// A new coroutine starts every frame, so several may be waiting at once.
		StartCoroutine(waveArithmAtLvlStrt());
	}


	public virtual IEnumerator waveArithmAtLvlStrt()
	{
		if(cameraSwitch.timeToWave)
		{
			animation.CrossFade("waveHello");
		yield return new WaitForSeconds (2);

		cameraSwitch.timeToWave = false;
		}
		
	}

	public virtual void Main () {

	animation["waveHello"].speed = 0.4f;
	}
}
