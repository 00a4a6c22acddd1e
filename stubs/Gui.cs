// Stand-in for the game engine's GUI, assets, renderer and sound: only the members that the
// scripts in src/ call. Nothing is drawn or heard; each GUI pass records what it would draw.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
    }

    public class AudioClip : Object { }

    public class GUIStyle { }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class Renderer : Component
    {
        public Material sharedMaterial { get; set; }
        /// <summary>
        /// The shared material itself is returned, with no copy, whereas Unity's material getter
        /// gives this renderer its own instance.
        /// </summary>
        public Material material { get => sharedMaterial ??= new Material(); set => sharedMaterial = value; }
    }

    public class AudioSource : Behaviour
    {
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying stays true until Pause, since nothing ever plays out; in Unity it turns false
        /// when the clip ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
        public void PlayOneShot(AudioClip clip, float volumeScale = 1) { }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        static List<Engine.Drawn> pass = new List<Engine.Drawn>();
        static float windowX, windowY;
        static bool clicked;
        static float clickX, clickY;

        public static Matrix4x4 matrix { get; set; }

        internal static void Click(float x, float y) { clicked = true; clickX = x; clickY = y; }

        /// <summary>One OnGUI pass; a click not taken by a button in it is dropped.</summary>
        internal static List<Engine.Drawn> Pass(Action draw)
        {
            pass = new List<Engine.Drawn>();
            matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
            draw();
            clicked = false;
            return pass;
        }

        static bool Control(string kind, Rect r, string caption)
        {
            var a = matrix.MultiplyPoint(new Vector3(windowX + r.x, windowY + r.y, 0));
            var b = matrix.MultiplyPoint(new Vector3(windowX + r.x + r.width, windowY + r.y + r.height, 0));
            var onScreen = new Rect(a.x, a.y, b.x - a.x, b.y - a.y);
            pass.Add(new Engine.Drawn { kind = kind, caption = caption ?? "", rect = onScreen });
            if (kind != "button" || !clicked || !onScreen.Contains(clickX, clickY)) return false;
            clicked = false;
            return true;
        }

        public static bool Button(Rect position, string text) => Control("button", position, text);
        public static bool Button(Rect position, string text, GUIStyle style) => Control("button", position, text);
        public static bool Button(Rect position, Texture image, GUIStyle style) => Control("button", position, image?.name);
        public static void Label(Rect position, string text, GUIStyle style) => Control("label", position, text);
        public static void DrawTexture(Rect position, Texture image) => Control("texture", position, image?.name);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => Control("texture", position, image?.name);

        /// <summary>Draws the window and its contents at once, placed inside it.</summary>
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Control("window", clientRect, text);
            float x = windowX, y = windowY;
            windowX += clientRect.x;
            windowY += clientRect.y;
            try { func(id); }
            finally { windowX = x; windowY = y; }
            return clientRect;
        }

        /// <summary>
        /// Controls outside this window stay clickable here, unlike Unity's modal window.
        /// </summary>
        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text) => Window(id, clientRect, func, text);
    }
}
