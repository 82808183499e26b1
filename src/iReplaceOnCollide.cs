/*
 * Empty component with only an empty Main method.
 */
using UnityEngine;
public class iReplaceOnCollide : MonoBehaviour {
	public virtual void Main ()
	{
	}
}
