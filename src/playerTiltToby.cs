using System;
using UnityEngine;

[Serializable]
public class playerTiltToby : MonoBehaviour
{
    public bool isPlayerTwo = false;
    public Vector3 dir = Vector3.zero;

    // Update is called once per frame
    public virtual void Update()
    {
        if (!isPlayerTwo) {
        if (Input.GetKey("left")) animation.CrossFade("leanLeftT");
        if (Input.GetKey("right")) animation.CrossFade("leanRightT");
        if (Input.GetKeyUp("left") || Input.GetKeyUp("right")) animation.CrossFade("idleT");
        }
        // The player-two branch, using A and D.
        if (isPlayerTwo) {
        if (Input.GetKey("a")) animation.CrossFade("leanLeftT");
        if (Input.GetKey("d")) animation.CrossFade("leanRightT");
        if (Input.GetKeyUp("a") || Input.GetKeyUp("d")) animation.CrossFade("idleT");
        }
    }

    /// <summary>
    /// Runs once when the script loads, setting slower playback speeds.
    /// </summary>
    public virtual void Main()
    {
        animation["leanLeftT"].speed = 0.3f;
        animation["leanRightT"].speed = 0.3f;
        animation["idleT"].speed = 0.100000001f;
    }
}
