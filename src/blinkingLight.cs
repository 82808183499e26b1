/*
 * Main yields an endless loop that switches this object's Light on and off, holding each state for
 * flickerSpeed seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blinkingLight : MonoBehaviour {
    public float flickerSpeed = 0.1f;
    public IEnumerator Main() {
        // One full blink takes twice flickerSpeed, so 0.2 seconds at the default 0.1.
        for (;;) {
            GetComponent<Light>().enabled = true;
            yield return new WaitForSeconds(flickerSpeed);
            GetComponent<Light>().enabled = false;
            yield return new WaitForSeconds(flickerSpeed);
        }
    }
}
