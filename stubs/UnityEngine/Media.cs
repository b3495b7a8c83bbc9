// Stand-in for the Unity engine (UnityEngine): sound, animation, textures, the immediate-mode GUI and
// coroutine waits. Nothing is drawn or heard: a sound that plays prints one line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }
    public class Sprite : Object { }
    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
        public void SetPixel(int x, int y, Color color) { }
        public void Apply() { }
    }

    public class AudioSource : Behaviour
    {
        bool paused;

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (enabled && !paused && gameObject.activeInHierarchy)
                Console.WriteLine("sound " + (clip != null ? clip.name : "none") + " from " + name);
        }

        public void Pause() { paused = true; }
        public void UnPause() { paused = false; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public float speed = 1f;

        /// <summary>
        /// The damping time and delta time are ignored and the value is set at once, unlike Unity,
        /// which eases it toward the value.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { floats[name] = value; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }
    }

    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    public class Animation : Behaviour
    {
        string playing;
        public bool Play(string animation, PlayMode mode) { playing = animation; return true; }
        public bool IsPlaying(string name) { return playing == name; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class GUIStyle { }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
    }

    public static class GUI
    {
        public static int depth { get; set; }
        public static Color color { get; set; }
        public static GUISkin skin { get; set; }
        public static void DrawTexture(Rect position, Texture image) { }
        /// <summary>
        /// Always returns false here, while Unity returns true in the frame the button is clicked.
        /// </summary>
        public static bool Button(Rect position, string text, GUIStyle style) { return false; }
    }
}
