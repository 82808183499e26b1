/*
 * Draws a 128-pixel styled button at the left edge, centred at 60% of screen height from the top,
 * and spawns prefabBullet at this object's pose when clicked.
 */
using UnityEngine;

[System.Serializable]
public class GUIfireButton : MonoBehaviour
{

    public Transform prefabBullet;

    public GUIStyle customButton;

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(0, Screen.height * 0.6f - 64, 128, 128), string.Empty, customButton))
        {
            Instantiate(prefabBullet, transform.position, transform.rotation);
        }
    }

    public virtual void Main()
    {
    }

}
