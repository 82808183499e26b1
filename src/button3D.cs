/*
 * Each frame, checks the first touch and spawns prefabBullet at this object's position and
 * rotation when a new touch lands on this collider.
 */
using UnityEngine;

[System.Serializable]
public class button3D : MonoBehaviour {
	
	public GameObject @object;
	public Transform prefabBullet;
	
    public virtual void Update() {
        if (Input.touchCount > 0) {
		    Touch touch = Input.GetTouch(0);
		    Ray ray = Camera.main.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y));
		    var hit = new RaycastHit();
		    // Only the Began phase counts, so a held finger spawns once per tap; the hit name must
		    // also equal @object's name, and the ray reaches 1000 units.
		    if (touch.phase == TouchPhase.Began && GetComponent<Collider>().Raycast(ray, out hit, 1000) && hit.transform.name == @object.name) {
			    Instantiate(prefabBullet, transform.position, transform.rotation);
            }
        }
    }
    
    public virtual void Main() {
    }
}
