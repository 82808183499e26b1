// Stand-in engine: the host's side. A host (the example, a test) does what the engine did with a
// scene: it resets the world, builds objects with new GameObject and AddComponent, sets their
// fields, feeds input, runs frames and reads what the GUI showed and what level was loaded.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace StandIn
{
    public static class Host
    {
        /// <summary>True once a script has called Application.Quit.</summary>
        public static bool QuitCalled { get; internal set; }

        /// <summary>What the last frame's OnGUI calls showed, in order.</summary>
        public static IReadOnlyList<GUIControl> Gui => GUI.shown;

        /// <summary>An empty scene at the given level: objects, clock, input, PlayerPrefs and Screen start anew.</summary>
        public static void Reset(int level = 0, string levelName = "")
        {
            Scene.Clear();
            Physics.Clear();
            GUI.Clear();
            Input.held.Clear();
            Input.before.Clear();
            Input.axes.Clear();
            Input.EndFrame();
            Input.mousePosition = Input.acceleration = Vector3.zero;
            PlayerPrefs.ints.Clear();
            Screen.width = 800;
            Screen.height = 600;
            Time.timeScale = 1;
            Application.loadedLevel = level;
            Application.loadedLevelName = levelName;
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.absoluteURL = "";
            Application.runInBackground = false;
            AudioListener.volume = 1;
            AudioListener.pause = false;
            QualitySettings.currentLevel = QualityLevel.Good;
            QuitCalled = false;
        }

        /// <summary>An object outside the scene, to be cloned with Instantiate as a prefab is.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static void Run(int frames = 1)
        {
            for (int i = 0; i < frames; i++) Scene.RunFrame();
        }

        /// <summary>The game loses (true) or regains (false) focus: OnApplicationPause to every live object.</summary>
        public static void Pause(bool paused) => Scene.SendAll("OnApplicationPause", paused);

        /// <summary>Holds or releases a key ("left", "escape"), a button ("Fire1") or a mouse button ("mouse 0").</summary>
        public static void Hold(string name, bool held = true)
        {
            if (held) Input.held.Add(name);
            else Input.held.Remove(name);
        }

        public static void Axis(string name, float value) => Input.axes[name] = value;

        /// <summary>Screen position, counted up from the bottom left.</summary>
        public static void MouseAt(float x, float y) => Input.mousePosition = new Vector3(x, y, 0);

        /// <summary>Touches for the next frame only.</summary>
        public static void Touches(params Touch[] touches) => Input.touchList = touches;

        public static void Tilt(Vector3 acceleration, params AccelerationEvent[] events)
        {
            Input.acceleration = acceleration;
            Input.events = events;
        }

        /// <summary>Text typed in the next frame.</summary>
        public static void Type(string text) => Input.typed = text;

        /// <summary>True where the last frame's GUI showed this text.</summary>
        public static bool Shows(string text) => GUI.shown.Any(c => c.text == text);

        /// <summary>Presses the left mouse button over the first control shown with this text (or of
        /// this kind) for a frame, releases it for a frame, then runs one more so the GUI shows the result.</summary>
        public static void Click(string textOrKind)
        {
            Rect r = GUI.shown.First(c => c.text == textOrKind || c.kind == textOrKind).rect;
            MouseAt(r.x + r.width / 2, Screen.height - (r.y + r.height / 2));
            Hold("mouse 0");
            Run();
            Hold("mouse 0", false);
            Run(2);
        }
    }
}
