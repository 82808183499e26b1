// Stand-in for the engine's sound, animation, lights, GUI textures, meshes and quality settings:
// plain state that the scripts set and the host reads; nothing is heard or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>Seconds the clip plays for.</summary>
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        bool playing;
        double startedAt;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }

        /// <summary>True from Play until Stop, or until a clip that does not loop has run its length.</summary>
        public bool isPlaying => playing && clip != null && (loop || Scene.now - startedAt < clip.length);

        public void Play()
        {
            playing = true;
            startedAt = Scene.now;
        }

        public void Stop() => playing = false;

        /// <summary>Plays the clip from a new object at the position, removed when the clip ends.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            GameObject player = new GameObject("One shot audio");
            player.transform.position = position;
            AudioSource source = player.AddComponent<AudioSource>();
            source.clip = clip;
            source.Play();
            Object.Destroy(player, clip.length);
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1;
        public static bool pause { get; set; }
    }

    public class AnimationState
    {
        public float speed { get; set; } = 1;
    }

    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        string playing;

        public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState();

        public void CrossFade(string animation) => playing = animation;
        public bool IsPlaying(string name) => playing == name;
    }

    public class Light : Behaviour { }

    public class GUIElement : Behaviour
    {
        /// <summary>True where the screen point lies in the element's screen rect.</summary>
        public bool HitTest(Vector3 screenPosition) => ((GUITexture)this).ScreenRect().Contains(screenPosition);
    }

    /// <summary>Its screen rect is pixelInset, moved by its position as a fraction of the screen.</summary>
    public class GUITexture : GUIElement
    {
        public Texture texture { get; set; }
        public Rect pixelInset { get; set; }

        internal Rect ScreenRect() => new Rect(transform.position.x * Screen.width + pixelInset.x,
            transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
    }

    public class TextMesh : Component
    {
        public string text { get; set; }
    }

    public class Mesh : Object
    {
        public int[] triangles { get; } = new int[0];
        public int vertexCount => 0;
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel { get; internal set; } = QualityLevel.Good;

        public static void IncreaseLevel()
        {
            if (currentLevel < QualityLevel.Fantastic) currentLevel++;
        }

        public static void DecreaseLevel()
        {
            if (currentLevel > QualityLevel.Fastest) currentLevel--;
        }
    }

    public static class SystemInfo
    {
        public static string graphicsDeviceName => "none";
        public static string graphicsDeviceVendor => "none";
        public static string graphicsDeviceVersion => "none";
        public static int graphicsMemorySize => 0;
        public static bool supportsShadows => false;
        public static bool supportsImageEffects => false;
        public static bool supportsRenderTextures => false;
    }
}
