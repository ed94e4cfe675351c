// Stand-in for the Unity engine (not Unity's code): keys, mouse, time, cursor, application and log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape,
        Space,
        A,
        D,
        S,
        W,
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow,
        Mouse0,
        Mouse1,
    }

    /// <summary>
    /// Keys held and the mouse position are set by the host for each frame.
    /// </summary>
    public static class Input
    {
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> previous = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; private set; }

        internal static void NextFrame(IEnumerable<KeyCode> keys, Vector3 mouse)
        {
            previous = held;
            held = new HashSet<KeyCode>(keys);
            mousePosition = mouse;
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !previous.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && previous.Contains(key);

        /// <summary>
        /// Only the default axes are set up; any other name throws.
        /// </summary>
        public static float GetAxisRaw(string axisName)
        {
            switch (axisName)
            {
                case "Horizontal":
                    return Axis(KeyCode.LeftArrow, KeyCode.A, KeyCode.RightArrow, KeyCode.D);
                case "Vertical":
                    return Axis(KeyCode.DownArrow, KeyCode.S, KeyCode.UpArrow, KeyCode.W);
            }
            throw new ArgumentException("Input Axis " + axisName + " is not setup.");
        }

        static float Axis(KeyCode negative, KeyCode negativeToo, KeyCode positive, KeyCode positiveToo)
        {
            return (GetKey(positive) || GetKey(positiveToo) ? 1 : 0) - (GetKey(negative) || GetKey(negativeToo) ? 1 : 0);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1;
    }

    public enum CursorLockMode
    {
        None,
        Confined,
    }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public static class Application
    {
        /// <summary>
        /// Ends the host's loop after this frame.
        /// </summary>
        public static void Quit()
        {
            PlayerLoop.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
