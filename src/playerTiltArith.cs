/*
 * Plays lean animations on this object's Animation component: arrow keys, or A and D when
 * isPlayerTwo is set, crossfade to the lean clips, and releasing either key of the pair returns to
 * idleB.
 */
using System;
using UnityEngine;

[Serializable]
public class playerTiltArith : MonoBehaviour
{
    public bool isPlayerTwo = false;
    public Vector3 dir = Vector3.zero;

    // Update is called once per frame
    public virtual void Update()
    {
        if (!isPlayerTwo) {
        // If both keys are held, both crossfades run each frame and the right lean, called last,
        // wins.
        if (Input.GetKey("left")) animation.CrossFade("leanLeftB");
        if (Input.GetKey("right")) animation.CrossFade("leanRightB");
        if (Input.GetKeyUp("left") || Input.GetKeyUp("right")) animation.CrossFade("idleB");
        }
        if (isPlayerTwo) {
        if (Input.GetKey("a")) animation.CrossFade("leanLeftB");
        if (Input.GetKey("d")) animation.CrossFade("leanRightB");
        if (Input.GetKeyUp("a") || Input.GetKeyUp("d")) animation.CrossFade("idleB");
        }
    }

    public virtual void Main()
    {
    }
}
