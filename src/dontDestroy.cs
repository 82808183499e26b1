/*
 * Keeps this GameObject alive when a new scene is loaded.
 */
using UnityEngine;
public class dontDestroy : MonoBehaviour {
	public virtual void Awake ()
	{
		UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
	}

	public virtual void Main ()
	{
	}
}
