using UnityEngine;

/// <summary>
/// Whether this build is the demo. The demo lets the menus past the serial, so isDemo stays false
/// in the full game.
/// </summary>
[System.Serializable]
public class demoIsOrIsnt : MonoBehaviour {
	public static bool isDemo = false;
}
