// Stand-in for the engine's scene and frame loop: the static world the scripts live in, message
// dispatch by name, coroutines, destruction and level unloading; with Time, WaitForSeconds,
// Application, Screen, PlayerPrefs and Debug. The host drives it through StandIn.Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    internal static class Scene
    {
        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int lastFrame;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();
        static List<(Object target, double at)> doomed = new List<(Object, double)>();
        static GameObject hovered, pressed;
        internal static double now;
        internal static int frame;
        internal static bool levelLoading;

        internal static void Clear()
        {
            objects = new List<GameObject>();
            routines = new List<Routine>();
            doomed = new List<(Object, double)>();
            hovered = pressed = null;
            now = 0;
            frame = 0;
            levelLoading = false;
        }

        internal static IEnumerable<GameObject> Live() => objects.Where(o => !o.destroyed && o.activeInHierarchy).ToList();

        static IEnumerable<MonoBehaviour> Scripts(GameObject o) =>
            o.components.OfType<MonoBehaviour>().Where(m => !m.destroyed && m.enabled).ToList();

        internal static void Send(GameObject target, string method, object arg)
        {
            if (target.destroyed || !target.activeInHierarchy) return;
            foreach (MonoBehaviour script in Scripts(target)) Call(script, method, arg);
        }

        internal static void SendAll(string method, object arg = null)
        {
            foreach (GameObject o in Live()) Send(o, method, arg);
        }

        /// <summary>Calls a message by name, whatever its access, with its one argument where it takes one.</summary>
        static void Call(MonoBehaviour script, string method, object arg)
        {
            MethodInfo found = null;
            for (Type t = script.GetType(); found == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo[] candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == method && m.GetParameters().Length <= 1).ToArray();
                found = candidates.FirstOrDefault(m => m.GetParameters().Length == (arg == null ? 0 : 1)) ?? candidates.FirstOrDefault();
            }
            if (found == null) return;
            object result;
            try
            {
                result = found.Invoke(script, found.GetParameters().Length == 1 ? new[] { arg } : null);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (result is IEnumerator routine) StartCoroutine(script, routine);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            if (Step(routine)) routines.Add(routine);
        }

        static bool Step(Routine routine)
        {
            if (!routine.body.MoveNext()) return false;
            routine.lastFrame = frame;
            // Only a WaitForSeconds delays the routine; any other yielded value, a nested
            // IEnumerator included, resumes it the next frame without running it, unlike Unity,
            // which waits for a yielded coroutine to finish.
            routine.resumeAt = routine.body.Current is WaitForSeconds wait ? now + wait.seconds : 0;
            return true;
        }

        static void ResumeRoutines()
        {
            foreach (Routine routine in routines.ToList())
            {
                // A routine stops here only when its owner is destroyed, unlike Unity, which also
                // stops an object's coroutines when the object is deactivated.
                if (routine.owner.destroyed) routines.Remove(routine);
                else if (routine.lastFrame < frame && now + 1e-6 >= routine.resumeAt && !Step(routine)) routines.Remove(routine);
            }
        }

        internal static void Destroy(Object target, float t)
        {
            if (!ReferenceEquals(target, null)) doomed.Add((target, now + t));
        }

        static void Remove(Object target)
        {
            target.destroyed = true;
            if (target is Component component)
            {
                component.go.components.Remove(component);
                return;
            }
            GameObject o = (GameObject)target;
            foreach (Component c in o.components) c.destroyed = true;
            foreach (Transform child in o.transform.children.ToList()) Remove(child.gameObject);
            o.transform.parent = null;
            objects.Remove(o);
        }

        /// <summary>Object under the mouse: a GUITexture holding it, else the nearest collider on the main camera's ray.</summary>
        static void MouseEvents()
        {
            Vector3 mouse = Input.mousePosition;
            GameObject over = Live().SelectMany(o => o.components).OfType<GUITexture>()
                .FirstOrDefault(g => g.enabled && g.HitTest(mouse))?.gameObject;
            Camera eye = Camera.main;
            if (over == null && eye != null && Physics.Raycast(eye.ScreenPointToRay(mouse), out RaycastHit hit))
                over = hit.transform.gameObject;
            if (over != hovered)
            {
                if (hovered) Send(hovered, "OnMouseExit", null);
                hovered = over;
                if (over) Send(over, "OnMouseEnter", null);
            }
            if (Input.GetMouseButtonDown(0) && hovered)
            {
                pressed = hovered;
                Send(pressed, "OnMouseDown", null);
            }
            if (Input.GetMouseButtonUp(0) && pressed)
            {
                Send(pressed, "OnMouseUp", null);
                pressed = null;
            }
        }

        /// <summary>One frame, in the engine's order.</summary>
        internal static void RunFrame()
        {
            frame++;
            foreach (GameObject o in Live())
                foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().Where(m => !m.awoken).ToList())
                {
                    script.awoken = true;
                    Call(script, "Awake", null);
                    Call(script, "Main", null);
                }
            foreach (GameObject o in Live())
                foreach (MonoBehaviour script in Scripts(o).Where(m => !m.started))
                {
                    script.started = true;
                    Call(script, "Start", null);
                }
            if (Time.timeScale > 0)
            {
                // FixedUpdate and the physics step run exactly once per frame here, unlike Unity,
                // which runs them zero or more times per frame on a fixed timestep.
                SendAll("FixedUpdate");
                Physics.Step();
            }
            MouseEvents();
            SendAll("Update");
            ResumeRoutines();
            SendAll("LateUpdate");
            foreach (GameObject o in Live().Where(o => o.components.OfType<Camera>().Any(c => c.enabled)))
                Send(o, "OnPostRender", null);
            GUI.BeginFrame();
            SendAll("OnGUI");

            foreach (var entry in doomed.Where(d => d.at <= now + 1e-6).ToList())
            {
                doomed.Remove(entry);
                if (!entry.target.destroyed) Remove(entry.target);
            }
            if (levelLoading)
            {
                levelLoading = false;
                foreach (GameObject o in objects.Where(o => !o.keep && o.transform.parent == null).ToList()) Remove(o);
            }
            Input.EndFrame();
            now += 0.02 * Time.timeScale;
        }
    }

    public static class Time
    {
        /// <summary>Every frame lasts 0.02 s of game time, scaled by timeScale.</summary>
        public static float time => (float)Scene.now;
        /// <summary>
        /// deltaTime is a fixed 0.02 s scaled by timeScale, unlike Unity, where it is the measured
        /// time of the last frame.
        /// </summary>
        public static float deltaTime => 0.02f * timeScale;
        public static float smoothDeltaTime => deltaTime;
        public static float timeScale { get; set; } = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum RuntimePlatform { LinuxPlayer, OSXWebPlayer, OSXDashboardPlayer, WindowsWebPlayer }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static RuntimePlatform platform { get; set; }
        public static string absoluteURL { get; set; } = "";
        /// <summary>
        /// A fixed string, unlike Unity, which gives the engine's version.
        /// </summary>
        public static string unityVersion => "stand-in";
        public static bool runInBackground { get; set; }

        /// <summary>At the end of the frame every object not kept by DontDestroyOnLoad goes.</summary>
        public static void LoadLevel(int index)
        {
            // Loads no new objects and leaves loadedLevelName unchanged, unlike Unity, which loads
            // the level's contents and updates both properties; the name overload likewise leaves
            // loadedLevel unchanged.
            loadedLevel = index;
            Scene.levelLoading = true;
        }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Scene.levelLoading = true;
        }

        /// <summary>
        /// Only sets a host flag, unlike Unity, which closes the running player.
        /// </summary>
        public static void Quit() => StandIn.Host.QuitCalled = true;
    }

    public static class Screen
    {
        /// <summary>
        /// Settable and fixed here, unlike Unity, where width and height are read-only and give the
        /// real resolution.
        /// </summary>
        public static int width { get; set; } = 800;
        public static int height { get; set; } = 600;
        public static bool showCursor { get; set; } = true;
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the run, unlike Unity, which saves them between sessions.
        /// </summary>
        internal static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
