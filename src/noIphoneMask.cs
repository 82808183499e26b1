using UnityEngine;
/// <summary>
/// Holds no behaviour; Main is empty.
/// </summary>
public class noIphoneMask : MonoBehaviour {
	public virtual void Main ()
	{
	}
}
