/*
 * Spawns one bullet prefab at the launcher's pose each time the firing button is released.
 */
using UnityEngine;
public class missleLauncher : MonoBehaviour {
	public bool isPlayer2;
	public Transform prefabBullet;

	public virtual void Update ()
	{
		// Player one fires with Fire1 and player two with Fire2. Using GetButtonUp gives one shot
		// per release, even if the button was held.
		if (!this.isPlayer2 && Input.GetButtonUp("Fire1")) {
			UnityEngine.Object.Instantiate(this.prefabBullet, this.transform.position, this.transform.rotation);
		}
		if (this.isPlayer2 && Input.GetButtonUp("Fire2")) {
			UnityEngine.Object.Instantiate(this.prefabBullet, this.transform.position, this.transform.rotation);
		}
	}

	public virtual void Main ()
	{
	}
}
