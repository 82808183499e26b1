/*
 * Spawns a copy of prefabBullet at this object's position and rotation whenever a touch begins
 * inside this object's GUITexture.
 */
using UnityEngine;

[System.Serializable]
public class GUITextureIphoneBtn : MonoBehaviour
{

    public Transform prefabBullet;

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                // Only the Began phase counts, so a held finger fires one bullet instead of one
                // per frame.
                if (touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
                {
                    Instantiate(prefabBullet, transform.position, transform.rotation);
                }
            }
        }
    }

    public virtual void Main()
    {
    }

}
