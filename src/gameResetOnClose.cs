/*
 * Empty component with only an empty Main method.
 */
using UnityEngine;
public class gameResetOnClose : MonoBehaviour {
	public virtual void Main ()
	{
	}
}
