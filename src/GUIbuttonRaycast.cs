/*
 * Loads scene index 4 when a ray from the main camera through the first touch hits this object's
 * own collider within 1000 units and the hit object's name equals @object's name.
 */
using UnityEngine;

[System.Serializable]
public class GUIbuttonRaycast : MonoBehaviour
{

    public GameObject @object;

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y));
            RaycastHit hit = new RaycastHit();
            if (collider.Raycast(ray, out hit, 1000f) && hit.transform.name == @object.name)
                Application.LoadLevel(4);
        }
    }

    public virtual void Main()
    {
    }

}
