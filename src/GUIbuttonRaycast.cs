using UnityEngine;

[System.Serializable]
public class GUIbuttonRaycast : MonoBehaviour
{

    public GameObject @object;

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            // Only the first touch is tested, on every frame it is held, not just when it begins.
            Touch _touch = Input.GetTouch(0);
            Vector2 _touchPos = _touch.position;
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(_touch.position.x, _touch.position.y));
            RaycastHit hit = new RaycastHit();
            if (collider.Raycast(ray, out hit, 1000f) && hit.transform.name == @object.name)
                Application.LoadLevel(4);
        }
    }

    public virtual void Main()
    {
    }

}
