/*
 * Sends any collider tagged Player back to startPosition and plays this object's audio.
 */
using UnityEngine;

[System.Serializable]
public class WrongAnsDstryTlprt : MonoBehaviour 
{
public Transform startPosition;

public virtual void OnTriggerEnter(Collider theCollider)
	{
	if(theCollider.tag == "Player")
	{
	audio.Play();
	theCollider.transform.position = startPosition.position;
	
	}
	
	}

}
