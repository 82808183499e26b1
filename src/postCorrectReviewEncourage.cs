using System;
using UnityEngine;

[Serializable]
public class postCorrectReviewEncourage : MonoBehaviour
{
    /// <summary>
    /// Contains no logic; Unity never calls a method named Main by itself.
    /// </summary>
    public virtual void Main()
    {
    }
}
