/*
 * Each frame, moves this object along its local forward axis at 40 units per second while
 * animCharacterSelect's static flag for a character it is marked as is set.
 */
using UnityEngine;

[System.Serializable]
public class animCharacterSelectGo : MonoBehaviour
{
	public bool isToby; 
	public bool isAggy; 
	public bool isArithmemouse;


	public virtual void Update () 
	 {
	 if(isToby && animCharacterSelect.isTobyFlying)
	 		{
	 		transform.Translate(Vector3.forward*Time.deltaTime*40);	
	 		}
	 if(isAggy && animCharacterSelect.isAggyFlying)
	 		{
	 		transform.Translate(Vector3.forward*Time.deltaTime*40);	
	 		}
	 if(isArithmemouse && animCharacterSelect.isArithmemouseFlying)
	 		{
	 		transform.Translate(Vector3.forward*Time.deltaTime*40);	
	 		}
	 }
}
