/*
 * Releasing a click on this object sets the static flying flag for each character it is marked as,
 * and animCharacterSelectGo reads those flags.
 */
using UnityEngine;

[System.Serializable]
public class animCharacterSelect : MonoBehaviour
{
	public bool isToby; 
	public bool isAggy; 
	public bool isArithmemouse;
	public static bool isTobyFlying;
	public static bool isAggyFlying;
	public static bool isArithmemouseFlying;

	/// <summary>
	/// The flags are static, so each instance's Awake clears them for all instances.
	/// </summary>
	public virtual void Awake ()
						{
	isTobyFlying = false;
	isAggyFlying = false;
	isArithmemouseFlying = false;
  						}

	public virtual void OnMouseUp ()
						{
   if (isToby)
   isTobyFlying = true;
   if (isAggy)
   isAggyFlying = true;
   if (isArithmemouse)
   isArithmemouseFlying = true;

				}
}
