/*
 * Empty component with only an empty Main method.
 */
using UnityEngine;
public class iphonePauseRight : MonoBehaviour {
	public virtual void Main ()
	{
	}
}
