/*
 * Spins this object about its own y axis at 10 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class animCharacterTorus : MonoBehaviour
{
	public virtual void Update () 
	{
		transform.Rotate(0,Time.deltaTime * 10, 0,Space.Self);
	}
}
