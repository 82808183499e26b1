/*
 * On any key press, plays this object's audio clip, waits one second, then loads a scene picked by
 * demoIsOrIsnt.isDemo: the scene named levelSelect in the full version, or scene index 15 in the
 * demo.
 */
using UnityEngine;

[System.Serializable]
public class GUIanyKey : MonoBehaviour
{

    public virtual void Update()
    {
        StartCoroutine(avoidAccidentalClick());
        if (Input.anyKeyDown)
        {
            StartCoroutine(avoidAccidentalClick());
            StartCoroutine(letTheSoundBeHeardandGo());
        }
    }

    public virtual System.Collections.IEnumerator avoidAccidentalClick()
    {
        yield return new WaitForSeconds(1);
    }

    public virtual System.Collections.IEnumerator letTheSoundBeHeardandGo()
    {
        var demoIsON = true;
        // The two checks compare isDemo with false and with true, so at most one branch can run
        // for a given value.
        if (demoIsOrIsnt.isDemo == false)
        {
            audio.Play();
            yield return new WaitForSeconds(1);
            Application.LoadLevel("levelSelect");
        }

        if (demoIsOrIsnt.isDemo == demoIsON)
        {
            audio.Play();
            yield return new WaitForSeconds(1);
            Application.LoadLevel(15);
        }
    }

    public virtual void Main()
    {
    }

}
