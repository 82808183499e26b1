// Stand-in for the engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): plain objects held in one static scene (Scene in Loop.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        /// <summary>A destroyed object is false, as in the engine.</summary>
        public static implicit operator bool(Object o) => Alive(o);

        /// <summary>A destroyed object equals null.</summary>
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Clones a GameObject, or a component's object, with every component and field value.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Clones only the object's own components and no children, unlike Unity, which clones
            // the whole hierarchy. MemberwiseClone also leaves the copied fields pointing at the
            // original's objects, where Unity points them at the matching clones.
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag, active = source.active };
            clone.components.Clear();
            foreach (Component component in source.components)
            {
                Component copy = component.Copy();
                copy.go = clone;
                clone.components.Add(copy);
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return original is Component c ? clone.components[source.components.IndexOf(c)] : clone;
        }

        public static void Destroy(Object obj) => Scene.Destroy(obj, 0);
        public static void Destroy(Object obj, float t) => Scene.Destroy(obj, t);

        public static void DontDestroyOnLoad(Object target) =>
            (target as GameObject ?? ((Component)target).gameObject).keep = true;

        public static Object[] FindObjectsOfType(Type type) =>
            Scene.Live().SelectMany(o => o.components.Cast<Object>().Prepend(o)).Where(type.IsInstanceOfType).ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            AddComponent<Transform>();
            if (inScene) Scene.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public bool active { get; set; } = true;
        internal bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public Transform transform => (Transform)components[0];

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (Transform child in transform.children) child.gameObject.SetActiveRecursively(state);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            // Awake waits for the next frame here, unlike Unity, which calls it on the new script
            // at once; Instantiate's clones wait likewise.
            Component component = (Component)Activator.CreateInstance(componentType, true);
            component.go = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed);

        /// <summary>
        /// Includes components of inactive children and disabled ones, unlike Unity, whose default
        /// call skips inactive objects.
        /// </summary>
        public Component[] GetComponentsInChildren(Type type) =>
            transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren(type))
                .Prepend(GetComponent(type)).Where(c => c != null).ToArray();

        /// <summary>
        /// A message no script receives does nothing, unlike Unity, whose default options log an
        /// error.
        /// </summary>
        public void SendMessage(string methodName, object value) => Scene.Send(this, methodName, value);

        /// <summary>
        /// Matches the whole name only, unlike Unity, which also takes a path with slashes.
        /// </summary>
        public static GameObject Find(string name) => Scene.Live().FirstOrDefault(o => o.name == name);
        public static GameObject FindGameObjectWithTag(string tag) => Scene.Live().FirstOrDefault(o => o.tag == tag);
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public string tag => go.tag;
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Light light => GetComponent<Light>();
        public GUITexture guiTexture => GetComponent<GUITexture>();

        public Component GetComponent(Type type) => go.GetComponent(type);
        public T GetComponent<T>() where T : Component => go.GetComponent<T>();

        /// <summary>Calls the method on every script of this object and of its children.</summary>
        public void BroadcastMessage(string methodName)
        {
            Scene.Send(go, methodName, null);
            foreach (Transform child in transform.children) child.BroadcastMessage(methodName);
        }

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public bool useGUILayout { get; set; } = true;

        /// <summary>Runs the routine to its first yield at once; the frame loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine) => Scene.StartCoroutine(this, routine);

        public static void print(object message) => Debug.Log(message);

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public enum Space { World, Self }

    /// <summary>World pose of an object; its children follow it.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        Vector3 place;
        Quaternion facing = Quaternion.identity;

        /// <summary>Moving an object moves its children by as much.</summary>
        public Vector3 position
        {
            get => place;
            set
            {
                Vector3 shift = value - place;
                place = value;
                foreach (Transform child in children) child.position += shift;
            }
        }

        /// <summary>Turning an object turns its children with it, about its position.</summary>
        public Quaternion rotation
        {
            get => facing;
            set
            {
                float n = facing.x * facing.x + facing.y * facing.y + facing.z * facing.z + facing.w * facing.w;
                Quaternion change = value * new Quaternion(-facing.x / n, -facing.y / n, -facing.z / n, facing.w / n);
                facing = value;
                foreach (Transform child in children)
                {
                    child.position = place + change * (child.position - place);
                    child.rotation = change * child.rotation;
                }
            }
        }

        public Vector3 eulerAngles => rotation.eulerAngles;
        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 up => rotation * Vector3.up;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(xAngle, yAngle, zAngle, Space.Self);

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
            rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
        }

        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        internal override Component Copy()
        {
            Transform copy = (Transform)base.Copy();
            copy.parentTransform = null;
            copy.children = new List<Transform>();
            return copy;
        }
    }
}
