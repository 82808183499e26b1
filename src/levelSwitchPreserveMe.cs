using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
public class levelSwitchPreserveMe : MonoBehaviour {
	public virtual void Awake ()
	{
		// Passes the component rather than its GameObject to DontDestroyOnLoad.
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	public virtual void Main ()
	{
	}
}
