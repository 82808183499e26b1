using System;
using UnityEngine;

[Serializable]
public class pulsingObject : MonoBehaviour
{
    // Update is called once per frame
    public virtual void Update()
    {
    }

    /// <summary>
    /// Contains no logic; Update above is also empty.
    /// </summary>
    public virtual void Main()
    {
    }
}
