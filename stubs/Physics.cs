// Stand-in for the engine's physics, kept plain: colliders are boxes around their object's
// position, rigidbodies move by gravity, drag and velocity, overlaps that begin send
// OnTriggerEnter or OnCollisionEnter, and rays hit the boxes. Camera casts its rays here too.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        /// <summary>Size of the box, centred on the object's position.</summary>
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;

        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();

        internal bool Overlaps(Collider other)
        {
            Vector3 d = transform.position - other.transform.position;
            return Math.Abs(d.x) < (size.x + other.size.x) / 2 && Math.Abs(d.y) < (size.y + other.size.y) / 2
                && Math.Abs(d.z) < (size.z + other.size.z) / 2;
        }

        /// <summary>
        /// A ray starting inside the box hits it at distance 0, unlike Unity, whose raycasts miss
        /// colliders containing the origin.
        /// </summary>
        internal bool Hit(Ray ray, float maxDistance, out float distance)
        {
            double near = 0, far = maxDistance;
            distance = 0;
            for (int axis = 0; axis < 3; axis++)
            {
                double low = transform.position[axis] - size[axis] / 2, high = transform.position[axis] + size[axis] / 2;
                double o = ray.origin[axis], d = ray.direction[axis];
                if (Math.Abs(d) < 1e-9)
                {
                    if (o < low || o > high) return false;
                    continue;
                }
                double t1 = (low - o) / d, t2 = (high - o) / d;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far) return false;
            }
            distance = (float)near;
            return true;
        }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            if (!Hit(ray, maxDistance, out float distance)) return false;
            hitInfo = new RaycastHit { transform = transform, distance = distance };
            return true;
        }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
        internal float distance;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }
        public Vector3 moveDirection { get; internal set; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public float drag { get; set; }
        public bool isKinematic { get; set; }

        /// <summary>Changes velocity by force over mass (1) for one step; a kinematic body takes no force.</summary>
        public void AddForce(Vector3 force)
        {
            if (!isKinematic) velocity += force * Time.deltaTime;
        }
        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
    }

    /// <summary>Moves its object, stands it on the ground at y 0 and reports the colliders it runs into.</summary>
    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            // Stops only at y 0 and passes through colliders, unlike Unity, which stops the move
            // against colliders.
            isGrounded = p.y <= 0;
            if (isGrounded) p.y = 0;
            transform.position = p;
            foreach (Collider other in Physics.Colliders().Where(c => c.gameObject != gameObject && !c.isTrigger && Overlaps(c)))
                Scene.Send(gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = other, moveDirection = motion.normalized });
        }
    }

    public static class Physics
    {
        static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);
        static HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Clear()
        {
            ignored = new HashSet<(Collider, Collider)>();
            touching = new HashSet<(Collider, Collider)>();
        }

        internal static List<Collider> Colliders() => Scene.Live().SelectMany(o => o.components.OfType<Collider>()).ToList();

        public static void IgnoreCollision(Collider collider1, Collider collider2)
        {
            ignored.Add((collider1, collider2));
            ignored.Add((collider2, collider1));
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity);

        /// <summary>The nearest box on the ray.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (Collider c in Colliders())
            {
                if (c.Raycast(ray, out RaycastHit hit, distance) && (!found || hit.distance < hitInfo.distance))
                {
                    hitInfo = hit;
                    found = true;
                }
            }
            return found;
        }

        /// <summary>Moves the rigidbodies that are not kinematic, then reports overlaps that began.</summary>
        internal static void Step()
        {
            float dt = Time.deltaTime;
            foreach (Rigidbody body in Scene.Live().SelectMany(o => o.components.OfType<Rigidbody>()).Where(b => !b.isKinematic))
            {
                // Bodies get no contact response and pass through each other, unlike Unity, which
                // pushes them apart.
                body.velocity = (body.velocity + gravity * dt) * Math.Max(0, 1 - body.drag * dt);
                body.transform.position += body.velocity * dt;
            }
            List<Collider> all = Colliders();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (a.gameObject == b.gameObject || ignored.Contains((a, b))) continue;
                    if (!a.Overlaps(b))
                    {
                        touching.Remove((a, b));
                        continue;
                    }
                    // Only entry is reported: no Stay or Exit messages, unlike Unity. Any pair
                    // counts, where Unity needs a rigidbody on one side.
                    if (!touching.Add((a, b))) continue;
                    if (a.isTrigger || b.isTrigger)
                    {
                        Scene.Send(a.gameObject, "OnTriggerEnter", b);
                        Scene.Send(b.gameObject, "OnTriggerEnter", a);
                    }
                    else
                    {
                        Scene.Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
                        Scene.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
                    }
                }
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera.</summary>
        public static Camera main => Scene.Live().SelectMany(o => o.components.OfType<Camera>()).FirstOrDefault(c => c.enabled);

        /// <summary>A ray from the camera's pose through the screen point, with a 60 degree vertical field of view.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            // The field of view is fixed at 60 degrees, unlike Unity, which uses the camera's
            // fieldOfView setting.
            float t = (float)Math.Tan(Math.PI / 6), aspect = (float)Screen.width / Screen.height;
            Vector3 local = new Vector3((position.x / Screen.width * 2 - 1) * t * aspect, (position.y / Screen.height * 2 - 1) * t, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }
}
