// Stand-in for the engine's Input: it reports what the host says is held (keys and buttons by the
// engine's names, mouse buttons as "mouse 0" to "mouse 4"), axis values, the mouse, touches and
// acceleration; down and up edges follow from what changed since the last frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Touch(Vector2 position, TouchPhase phase) { this.position = position; this.phase = phase; }

        public Vector2 position { get; }
        public TouchPhase phase { get; }
    }

    public struct AccelerationEvent
    {
        public AccelerationEvent(Vector3 acceleration, float deltaTime)
        {
            this.acceleration = acceleration;
            this.deltaTime = deltaTime;
        }

        public Vector3 acceleration { get; }
        public float deltaTime { get; }
    }

    public static class Input
    {
        internal static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static string typed = "";
        internal static Touch[] touchList = new Touch[0];
        internal static AccelerationEvent[] events = new AccelerationEvent[0];

        public static Vector3 mousePosition { get; internal set; }
        public static Vector3 acceleration { get; internal set; }

        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
        public static bool GetKeyUp(string name) => !held.Contains(name) && before.Contains(name);
        public static bool GetButton(string buttonName) => GetKey(buttonName);
        public static bool GetButtonDown(string buttonName) => GetKeyDown(buttonName);
        public static bool GetButtonUp(string buttonName) => GetKeyUp(buttonName);
        public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse " + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp("mouse " + button);
        public static bool anyKeyDown => held.Any(name => !before.Contains(name));
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

        public static int touchCount => touchList.Length;
        public static Touch[] touches => touchList;
        public static Touch GetTouch(int index) => touchList[index];
        public static AccelerationEvent[] accelerationEvents => events;

        /// <summary>Clears this frame's edges, typed text, touches and acceleration events.</summary>
        internal static void EndFrame()
        {
            before = new HashSet<string>(held);
            typed = "";
            touchList = new Touch[0];
            events = new AccelerationEvent[0];
        }
    }
}
