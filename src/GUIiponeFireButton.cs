/*
 * Launches a rigidbody projectile from this object each time a touch begins inside rocketButton's
 * GUITexture. Fire checks a reload delay against lastShot and sends the clone forward at
 * initialSpeed. It also makes the clone ignore collisions with the root object's collider.
 */
using UnityEngine;

[System.Serializable]
public class GUIiponeFireButton : MonoBehaviour
{

    public Rigidbody projectile;

    public float initialSpeed;

    public float reloadTime;

    private float lastShot;

    public Rect buttonRect;

    public GUITexture rocketButton;

    public GUIiponeFireButton()
    {
        this.initialSpeed = 20f;
        this.reloadTime = 0.001f;
        // At -10, the first shot clears the reload check immediately because Time.time begins at
        // 0.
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
        // Example: reloadTime 0.001 with lastShot 5.0 rejects a call at 5.0005 but fires at 5.002.
        if (Time.time > this.reloadTime + this.lastShot)
        {
            Rigidbody instantiatedProjectile = (Rigidbody)Instantiate(this.projectile, transform.position, transform.rotation);
            // Converts local (0, 0, initialSpeed) to world space; facing world +X yields velocity
            // (20, 0, 0).
            instantiatedProjectile.velocity = transform.TransformDirection(new Vector3(0, 0, this.initialSpeed));
            Physics.IgnoreCollision(instantiatedProjectile.collider, transform.root.collider);
            this.lastShot = Time.time;
        }
    }

    public virtual void Main()
    {
    }

}
