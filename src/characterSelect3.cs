/*
 * A component that declares only an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class characterSelect3 : MonoBehaviour {
    public virtual void Main() {
    }
}
