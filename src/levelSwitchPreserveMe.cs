using UnityEngine;
/// <summary>
/// Marks this component's object to survive scene loads.
/// </summary>
public class levelSwitchPreserveMe : MonoBehaviour {
	public virtual void Awake ()
	{
		UnityEngine.Object.DontDestroyOnLoad(this);
	}

	public virtual void Main ()
	{
	}
}
