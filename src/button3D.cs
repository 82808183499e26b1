using System;
using UnityEngine;

[System.Serializable]
public class button3D : MonoBehaviour {
	
	public GameObject @object;
	public Transform prefabBullet;
	
    public virtual void Update() {
        if (Input.touchCount > 0) {
		    Touch atouch = Input.GetTouch(0);
		    Vector2 pos = atouch.position;
		    Ray ray = Camera.main.ScreenPointToRay(new Vector3(atouch.position.x, atouch.position.y));
		    var hit = new RaycastHit();
		    if (atouch.phase == TouchPhase.Began && GetComponent<Collider>().Raycast(ray, out hit, 1000) && hit.transform.name == @object.name) {
			    Instantiate(prefabBullet, transform.position, transform.rotation);
            }
        }
    }
    
    public virtual void Main() {
    }
}
