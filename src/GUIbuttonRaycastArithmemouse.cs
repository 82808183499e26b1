/*
 * On a left click whose main-camera ray hits an object named like @object, stores 2 under the
 * Character Selected preference, then plays this object's audio and loads scene 2.
 */
using UnityEngine;

[System.Serializable]
public class GUIbuttonRaycastArithmemouse : MonoBehaviour
{

    public GameObject @object;

    public virtual System.Collections.IEnumerator waitForSound()
    {
        audio.Play();
        // The two-second wait lets the clip play before the scene change.
        yield return new WaitForSeconds(2);
        Application.LoadLevel(2);
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            var hit = new RaycastHit();
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit) && hit.transform.name == @object.name)
            {
                PlayerPrefs.SetInt("Character Selected", 2);
                StartCoroutine(waitForSound());
            }
        }
    }

    public virtual void Main()
    {
    }

}
