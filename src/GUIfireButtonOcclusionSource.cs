/*
 * Declares a component with no fields and an empty Main method.
 */
using UnityEngine;

[System.Serializable]
public class GUIfireButtonOcclusionSource : MonoBehaviour
{

    public virtual void Main()
    {
    }

}
