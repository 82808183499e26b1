/*
 * When the left mouse button is released, casts a ray from the main camera through the cursor; if
 * it hits a collider within 100 units, it stores myIDnumber in myCharacter and loads scene index
 * 1.
 */
using UnityEngine;

[System.Serializable]
public class characterSelection : MonoBehaviour {
    public int myIDnumber = 1;
    private int myCharacter;
    public RaycastHit hit;
                        
    public virtual void Update() {
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Input.GetMouseButtonUp (0)) {
			// Physics.Raycast tests every collider, not only this object's, so a click on anything
			// in range triggers the load.
			if (Physics.Raycast(ray, out hit, 100))
			{
				myCharacter = myIDnumber;
				Application.LoadLevel(1);
			}
		}
    }
    
    public virtual void Main() {
    }
}
