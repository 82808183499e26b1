/*
 * Empty MonoBehaviour with no fields or methods, so attaching it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class ShootB : MonoBehaviour 
{



}
