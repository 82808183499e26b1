/*
 * Draws the same 128-pixel left-edge fire button as a styled GUI button, but only while some touch
 * is beginning or ending. It spawns prefabBullet only when that button reports a click and the
 * mouse position also lies inside controlRect.
 */
using UnityEngine;

[System.Serializable]
public class GUIfireButtonIphoneRect : MonoBehaviour
{
    public Transform prefabBullet;

    public Rect controlRect;

    public GUIStyle customButton;

    public virtual void OnGUI()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            // With no touches in these phases, the button is not drawn during this OnGUI pass.
            if (Input.GetTouch(i).phase == TouchPhase.Began || Input.GetTouch(i).phase == TouchPhase.Ended)
            {
                Touch touch = Input.GetTouch(i);
                if (GUI.Button(new Rect(0, Screen.height * 0.6f - 64, 128, 128), string.Empty, customButton) && controlRect.Contains(Input.mousePosition))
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
