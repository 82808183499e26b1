/*
 * Holding Fire1 broadcasts Fire each frame to this object and its children, and keys 1 and 2
 * switch which child weapon is active.
 */
using UnityEngine;

[System.Serializable]
public class Weapons : MonoBehaviour {
	
	void Start () {
		SelectWeapon(0);
	}
	
	void Update () {
		if(Input.GetButton("Fire1"))
			BroadcastMessage("Fire");
		
		if(Input.GetKeyDown("1"))
			SelectWeapon(0);
		
		else if(Input.GetKeyDown("2"))
			SelectWeapon(1);
	}
	
	/// <summary>
	/// Activates only the child at index, so an out-of-range index deactivates every child.
	/// </summary>
	public void SelectWeapon (int index) {
		for(int i = 0; i < transform.childCount; i++) {
			if(i == index)
				transform.GetChild(i).gameObject.SetActiveRecursively(true);
			
			else
				transform.GetChild(i).gameObject.SetActiveRecursively(false);
		}
	}
}
