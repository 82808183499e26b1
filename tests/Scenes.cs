using System;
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

    protected static string Text(GameObject o) => o.GetComponent<TextMesh>().text;
}
