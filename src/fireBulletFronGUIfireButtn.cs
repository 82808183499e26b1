/*
 * Empty component: its Update and Main methods hold no statements.
 */
using UnityEngine;
public class fireBulletFronGUIfireButtn : MonoBehaviour {
	public virtual void Update ()
	{
	}

	public virtual void Main ()
	{
	}
}
