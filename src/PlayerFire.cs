using UnityEngine;

[System.Serializable]
public class PlayerFire : MonoBehaviour {

	public Rigidbody projectile;
	public float initialSpeed = 20.0f;
	public float reloadTime = 0.5f; //How long the weapon takes to fire again
	public int ammoCount = 20;
	public Transform leftPod;
	public Transform rightPod;
	
	private bool leftRight = false;
	private Rigidbody instantiatedProjectile;
	private float lastShot = -10.0f; //Makes sure you can immediately fire after starting the game
	
	void Fire () {
		// A lastShot of -10 lets the first shot pass at once; after that at most one shot per
		// reloadTime, and none once ammoCount reaches 0.
		if(Time.time > reloadTime + lastShot && ammoCount > 0) {
		
			if(leftRight == false) { //Swap the cannons wich on fire
				instantiatedProjectile = (Rigidbody)Instantiate(projectile, leftPod.position, transform.rotation);
				// Speed is along the pod's local forward axis, so each shell leaves the way its
				// pod faces.
				instantiatedProjectile.velocity = leftPod.TransformDirection( new Vector3(0, 0, initialSpeed));
				leftRight = true;
			}
			else {
				instantiatedProjectile = (Rigidbody)Instantiate(projectile, rightPod.position, transform.rotation);
				instantiatedProjectile.velocity = rightPod.TransformDirection( new Vector3(0, 0, initialSpeed));
				leftRight = false;
			}
			
			Physics.IgnoreCollision(instantiatedProjectile.collider, transform.root.collider); //We need to do this, otherwise we might collide with ourself after we fired the object
			lastShot = Time.time;
			ammoCount -= 1; // Decrement ammo by one
			
		}
	}
}
