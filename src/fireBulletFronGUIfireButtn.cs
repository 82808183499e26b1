using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
/// <summary>
/// Holds no behaviour; both methods are empty.
/// </summary>
public class fireBulletFronGUIfireButtn : MonoBehaviour {
	public virtual void Update ()
	{
	}

	public virtual void Main ()
	{
	}
}
