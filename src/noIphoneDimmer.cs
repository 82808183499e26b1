using UnityEngine;
/// <summary>
/// Holds no behaviour; Main is empty.
/// </summary>
public class noIphoneDimmer : MonoBehaviour {
	public virtual void Main ()
	{
	}
}
