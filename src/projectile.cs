using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class projectile : MonoBehaviour
{
    // Force applied to the projectile and time before it is destroyed
    public float shootForce = 1000f;
    public float destroyTime = 0.5f;

    public virtual void Start()
    {
        // Expects an object tagged "Player" with a collider; without one, this line throws before
        // the collision is ignored.
        Transform player = GameObject.FindGameObjectWithTag("Player").transform;
        Physics.IgnoreCollision(player.collider, collider);
    }

    public virtual IEnumerator wait()
    {
        // Delays only this coroutine; the caller is not paused, so the force is applied anyway.
        yield return new WaitForSeconds(0.1f);
    }

    // Called many times until projectile hits other collider
    public virtual void FixedUpdate()
    {
        // Calculate the force to apply to the projectile
        rigidbody.AddForce(transform.forward * shootForce);
        // Wait for .1 seconds for after instantiation
        StartCoroutine(wait());
        // Then call the DestroyMe method after destroytime variable ends
        StartCoroutine(DestroyMeAftrTime());
    }

    // Function to destroy projectile if it collides with something
    public virtual void OnCollisionEnter()
    {
        // Removes the projectile on its first contact with anything except the player collider
        // ignored in Start.
        Destroy(gameObject);
    }

    public virtual IEnumerator DestroyMeAftrTime()
    {
        yield return new WaitForSeconds(destroyTime);
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
