using System;
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds objects as a level holds them; every test starts from an empty scene.</summary>
public abstract class Scenes
{
    protected Scenes()
    {
        Host.Reset();
        GUIpasswordA.showPlayButton = false;
        demoIsOrIsnt.isDemo = false;
    }

    protected static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    protected static T Add<T>(GameObject o, Action<T> set = null) where T : Component
    {
        T c = o.AddComponent<T>();
        set?.Invoke(c);
        return c;
    }

    /// <summary>An object with a box collider.</summary>
    protected static GameObject Solid(string name, float x = 0, float y = 0, float z = 0, bool trigger = false)
    {
        GameObject o = Make(name, x, y, z);
        Add<Collider>(o, c => c.isTrigger = trigger);
        return o;
    }

    protected static AudioSource Sound(GameObject o, float length = 1) =>
        Add<AudioSource>(o, a => a.clip = new AudioClip { name = o.name + " sound", length = length });

    /// <summary>A camera at the origin looking along z, so the screen's centre sees (0, 0, z).</summary>
    protected static Camera Eye() => Add<Camera>(Make("camera"));

    protected static GameObject Prefab(string name, bool body = false)
    {
        GameObject o = Host.Prefab(name);
        if (body) { o.AddComponent<Rigidbody>(); o.AddComponent<Collider>(); }
        return o;
    }

    protected static GameObject[] Clones(string name) =>
        UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(o => o.name == name + "(Clone)").ToArray();

    /// <summary>Left button pressed for a frame at a screen point, then released for a frame; a touch may come with the release.</summary>
    protected static void ClickAt(float x, float y, Touch[] touches = null)
    {
        Host.MouseAt(x, y);
        Host.Hold("mouse 0");
        Host.Run();
        Host.Hold("mouse 0", false);
        if (touches != null) Host.Touches(touches);
        Host.Run();
    }

    protected static Touch[] TouchAt(float x, float y, TouchPhase phase = TouchPhase.Began) =>
        new[] { new Touch(new Vector2(x, y), phase) };

    protected static void Press(string key)
    {
        Host.Hold(key);
        Host.Run();
        Host.Hold(key, false);
        Host.Run();
    }

    protected static string Text(GameObject o) => o.GetComponent<TextMesh>().text;
}
