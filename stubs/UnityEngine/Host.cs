// Stand-in for the part of the Unity player that runs a scene: it keeps the objects, steps frames
// (Start once, trigger enters, Update, LateUpdate, OnGUI), takes the input for the next frame and
// keeps what scripts logged and drew. Not part of Unity's scripting API, and not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        public struct DrawnLabel
        {
            public Rect position;
            public string text;
            public Color color;

            public DrawnLabel(Rect position, string text, Color color)
            {
                this.position = position;
                this.text = text;
                this.color = color;
            }
        }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Component> components = new List<Component>();
        static HashSet<Component> started = new HashSet<Component>();
        static HashSet<string> overlapping = new HashSet<string>();
        internal static string click;

        public static List<string> logs = new List<string>();
        public static List<DrawnLabel> labels = new List<DrawnLabel>();

        // Empties the scene and starts time again; the screen is 800 x 480.
        public static void NewScene()
        {
            objects.Clear();
            components.Clear();
            started.Clear();
            overlapping.Clear();
            logs.Clear();
            labels.Clear();
            Input.axes.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            SetScreen(800, 480);
        }

        public static void SetScreen(int width, int height)
        {
            Screen.width = width;
            Screen.height = height;
        }

        // Input for the next frame only; axes stay where they are set.
        public static void SetTouches(params Touch[] touches)
        {
            Input.frameTouches = touches;
        }

        public static void PressKey(KeyCode key)
        {
            Input.keysDown.Add(key);
        }

        public static void PressButton(string buttonName)
        {
            Input.buttonsDown.Add(buttonName);
        }

        public static void SetAxis(string axisName, float value)
        {
            Input.axes[axisName] = value;
        }

        // Clicks the GUILayout button with this text in the next frame's OnGUI.
        public static void Click(string text)
        {
            click = text;
        }

        internal static bool Runs(Component c)
        {
            Behaviour b = c as Behaviour;
            return c && c.gameObject.activeInHierarchy && (b == null || b.enabled);
        }

        static void CallAll(string methodName)
        {
            foreach (Component c in components.ToArray())
                if (Runs(c))
                    GameObject.Call(c, methodName, null);
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (Component c in components.ToArray())
                if (Runs(c) && started.Add(c))
                    GameObject.Call(c, "Start", null);
            Triggers();
            CallAll("Update");
            CallAll("LateUpdate");
            labels.Clear();
            CallAll("OnGUI");
            Input.frameTouches = new Touch[0];
            Input.keysDown.Clear();
            Input.buttonsDown.Clear();
            click = null;
        }

        // Two colliders of different objects that start to overlap, one of them a trigger, send
        // OnTriggerEnter to each other's object.
        static void Triggers()
        {
            List<BoxCollider> boxes = new List<BoxCollider>();
            foreach (Component c in components)
                if (c is BoxCollider && Runs(c))
                    boxes.Add((BoxCollider)c);
            HashSet<string> now = new HashSet<string>();
            foreach (BoxCollider a in boxes)
                foreach (BoxCollider b in boxes)
                {
                    if (a.GetInstanceID() >= b.GetInstanceID() || a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b))
                        continue;
                    string pair = a.GetInstanceID() + "-" + b.GetInstanceID();
                    now.Add(pair);
                    if (overlapping.Contains(pair))
                        continue;
                    a.gameObject.SendMessage("OnTriggerEnter", b, SendMessageOptions.DontRequireReceiver);
                    b.gameObject.SendMessage("OnTriggerEnter", a, SendMessageOptions.DontRequireReceiver);
                }
            overlapping = now;
        }
    }
}
