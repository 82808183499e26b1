using System;
using UnityEngine;

[Serializable]
public class postCorrectReviewEncourage : MonoBehaviour
{
    /// <summary>
    /// Contains no logic; Main runs once when the script loads and does nothing.
    /// </summary>
    public virtual void Main()
    {
    }
}
