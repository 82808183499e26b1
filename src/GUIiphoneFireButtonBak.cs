/*
 * Fires a rigidbody projectile from this object whenever a touch begins inside rocketButton's
 * GUITexture. Fire enforces a reload delay through lastShot and launches the clone at initialSpeed
 * along this object's forward axis. It also makes the clone ignore collisions with the root
 * object's collider.
 */
using UnityEngine;

[System.Serializable]
public class GUIiphoneFireButtonBak : MonoBehaviour
{

    public Rigidbody projectile;

    public float initialSpeed;

    public float reloadTime;

    private float lastShot;

    public Rect buttonRect;

    public GUITexture rocketButton;

    public GUIiphoneFireButtonBak()
    {
        this.initialSpeed = 20f;
        this.reloadTime = 0.001f;
        // Starting at -10 lets the first shot pass the reload check at once, since Time.time
        // starts at 0.
        this.lastShot = -10f;
    }

    public virtual void Awake()
    {
        useGUILayout = true;
    }

    public virtual void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                Touch touch = Input.GetTouch(i);
                if (rocketButton.HitTest(touch.position))
                    Fire();
            }
        }
    }

    public virtual void Fire()
    {
        // Example: with reloadTime 0.001 and lastShot 3.0, a call at 3.0005 is rejected and one at
        // 3.002 fires.
        if (Time.time > this.reloadTime + this.lastShot)
        {
            Rigidbody instantiatedProjectile = (Rigidbody)Instantiate(this.projectile, transform.position, transform.rotation);
            // Local (0, 0, initialSpeed) becomes world space, so a shooter facing world +X gives
            // velocity (20, 0, 0).
            instantiatedProjectile.velocity = transform.TransformDirection(new Vector3(0, 0, this.initialSpeed));
            Physics.IgnoreCollision(instantiatedProjectile.collider, transform.root.collider);
            this.lastShot = Time.time;
        }
    }

    public virtual void Main()
    {
    }

}
