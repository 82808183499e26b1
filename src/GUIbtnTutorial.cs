/*
 * Tutorial button that, when released after a click, plays its sound, waits 1.5 seconds and loads
 * a scene. That scene is thisLevel, except in the demo on the last tutorial level, where it is
 * scene index 15.
 */
using UnityEngine;

[System.Serializable]
public class GUIbtnTutorial : MonoBehaviour
{

    public int thisLevel;

    public bool isLastTutLevel;

    public GUIbtnTutorial()
    {
        // Defaults to scene index 1 unless a serialized value overrides it.
        this.thisLevel = 1;
    }

    public virtual void OnMouseUp()
    {
        var demoIsON = true;
        // In the full version isLastTutLevel is ignored; in the demo the next two checks split on
        // it, so one coroutine starts per click.
        if (demoIsOrIsnt.isDemo == false)
            StartCoroutine(playThatFunkyButtonSoundandGo());
        if (demoIsOrIsnt.isDemo == demoIsON && !isLastTutLevel)
            StartCoroutine(playThatFunkyButtonSoundandGo());
        if (demoIsOrIsnt.isDemo == demoIsON && isLastTutLevel == demoIsON)
            StartCoroutine(playThatFunkyButtonSoundandDemo());
    }

    public virtual System.Collections.IEnumerator playThatFunkyButtonSoundandGo()
    {
        audio.Play();
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel(thisLevel);
    }

    public virtual System.Collections.IEnumerator playThatFunkyButtonSoundandDemo()
    {
        audio.Play();
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel(15);
    }

    public virtual void Main()
    {
    }

}
