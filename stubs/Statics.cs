// The engine's stand-in, not the engine: clock, input, log, GUI, level loading and the other static
// services that the scripts call, plus the namespaces that they import.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time => Engine.frame / 60f;
        public static float deltaTime => 1 / 60f;
    }

    /// <summary>The host holds axes at a value and presses keys or releases buttons for one frame.</summary>
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<string> keys = new HashSet<string>(), buttons = new HashSet<string>();

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        public static bool GetKeyDown(string name) => keys.Contains(name);

        public static bool GetButtonUp(string buttonName) => buttons.Contains(buttonName);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log("" + message);
    }

    public static class Handheld
    {
        public static void Vibrate() => Engine.Log("Vibrate");
    }

    public static class Application
    {
        /// <summary>The level that the host registered as name is built at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Engine.Log("LoadLevel " + name);
            Engine.pending = name;
        }
    }

    /// <summary>Records what the last frame drew.</summary>
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static Color color;
        public static readonly List<string> drawn = new List<string>();

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            drawn.Add("Window " + text + " " + color);
            func(id);
            return clientRect;
        }

        public static string TextArea(Rect position, string text)
        {
            drawn.Add("TextArea " + text + " " + color);
            return text;
        }
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawWireSphere(Vector3 center, float radius) => Engine.Log("DrawWireSphere " + center + " " + radius + " " + color);
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>A namespace is only seen in another assembly through a type in it.</summary>
    class Imported
    {
    }
}

namespace UnitySampleAssets.CrossPlatformInput
{
    /// <summary>Reads the same axes as Input.</summary>
    public static class CFInput
    {
        public static float GetAxis(string name) => UnityEngine.Input.GetAxis(name);
    }
}

namespace Boo.Lang
{
    /// <summary>Empty: no registry serves this runtime, and the scripts only import its namespace.</summary>
    class Imported
    {
    }
}

namespace UnityScript.Lang
{
    /// <summary>Empty: no registry serves this runtime, and the scripts only import its namespace.</summary>
    class Imported
    {
    }
}
