/*
 * A component that declares only an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class characterSelect4 : MonoBehaviour {
    public virtual void Main() {
    }
}
