using UnityEngine;
using System.Collections;

/// <summary>
/// Loads the levelSelect scene on the first frame any mouse button 0 through 4 is pressed.
/// </summary>
[System.Serializable]
public class changelevelcomicpage : MonoBehaviour {
    /// <summary>
    /// Start only waits a second and ends; Update checks clicks from the first frame.
    /// </summary>
    public virtual IEnumerator Start() {
        yield return new WaitForSeconds(1);
    }

    public virtual void Update() {
        if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1) || Input.GetMouseButtonDown(2) || Input.GetMouseButtonDown(3) || Input.GetMouseButtonDown(4))
            Application.LoadLevel("levelSelect");
    }
    
    public virtual void Main() {
    }
}
