using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
public class dontDestroy : MonoBehaviour {
	public virtual void Awake ()
	{
		UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
	}

	public virtual void Main ()
	{
	}
}
