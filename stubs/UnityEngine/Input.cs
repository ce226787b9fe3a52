// Stand-in for Unity's Time, Screen, Debug and Input: values the host (Host.cs) sets for each
// frame. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
        public static int captureFramerate;
    }

    public static class Screen
    {
        public static int width { get; internal set; }
        public static int height { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Host.logs.Add(message.ToString());
            Console.WriteLine(message);
        }

        // Pauses the editor; there is no editor here.
        public static void Break()
        {
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Alpha3 = 51, Alpha4 = 52 }

    public enum DeviceOrientation { Unknown }

    public struct Touch
    {
        public Touch(int fingerId, TouchPhase phase, Vector2 position) : this()
        {
            this.fingerId = fingerId;
            this.phase = phase;
            this.position = position;
        }

        public int fingerId { get; private set; }
        public TouchPhase phase { get; private set; }
        public Vector2 position { get; private set; }
    }

    public static class Input
    {
        internal static Touch[] frameTouches = new Touch[0];
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static HashSet<string> buttonsDown = new HashSet<string>();
        internal static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static int touchCount
        {
            get { return frameTouches.Length; }
        }

        public static Touch[] touches
        {
            get { return (Touch[])frameTouches.Clone(); }
        }

        public static DeviceOrientation deviceOrientation
        {
            // Always Unknown in this stub; Unity reports the device's physical orientation.
            get { return DeviceOrientation.Unknown; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetButtonDown(string buttonName)
        {
            return buttonsDown.Contains(buttonName);
        }

        public static float GetAxis(string axisName)
        {
            float value;
            // Returns the host's value as set, with no smoothing. Unity's key-driven axes ramp
            // toward their target over time.
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }
    }
}
