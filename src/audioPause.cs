/*
 * A component that declares only an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class audioPause : MonoBehaviour {
    public virtual void Main() {
    }
}
