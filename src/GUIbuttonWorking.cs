/*
 * Sets the public x to 1 once the first touch begins inside this object's GUITexture; nothing here
 * sets it back.
 */
using UnityEngine;

[System.Serializable]
public class GUIbuttonWorking : MonoBehaviour
{

    public int x;

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
                x = 1;
        }
    }

    public virtual void Main()
    {
    }

}
