// Stand-in for Unity's GUI, GUILayout, GUITexture, Renderer, Material, Animator, AnimationClip,
// PlayerPrefs and small attribute and enum types. Nothing is drawn: labels and button clicks go
// through the host (Host.cs), and what scripts set can be read back. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static Color color = Color.white;

        public static void Label(Rect position, string text)
        {
            Host.labels.Add(new Host.DrawnLabel(position, text, color));
        }
    }

    public static class GUILayout
    {
        // True once for the button whose text the host clicked.
        public static bool Button(string text)
        {
            if (Host.click != text)
                return false;
            Host.click = null;
            return true;
        }
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public class Renderer : Component
    {
        /// <summary>
        /// A plain field, so reading it returns the assigned object itself. Unity's
        /// Renderer.material instead returns an instance copy of the shared material, made on first
        /// access.
        /// </summary>
        public Material material;
    }

    public class Material : Object
    {
        Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public Material(string name)
        {
            this.name = name;
        }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            offsets[propertyName] = offset;
        }

        public void SetTextureScale(string propertyName, Vector2 scale)
        {
            scales[propertyName] = scale;
        }

        public Vector2 GetTextureOffset(string propertyName)
        {
            Vector2 v;
            return offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero;
        }

        public Vector2 GetTextureScale(string propertyName)
        {
            Vector2 v;
            return scales.TryGetValue(propertyName, out v) ? v : new Vector2(1, 1);
        }
    }

    // Keeps the parameters and layer weights that scripts set; nothing is animated.
    public class Animator : Behaviour
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        Dictionary<int, float> layerWeights = new Dictionary<int, float>();

        public void SetLayerWeight(int layerIndex, float weight)
        {
            layerWeights[layerIndex] = weight;
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public void SetInteger(string name, int value)
        {
            parameters[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }

        public float GetLayerWeight(int layerIndex)
        {
            float w;
            return layerWeights.TryGetValue(layerIndex, out w) ? w : 0;
        }

        public bool GetBool(string name)
        {
            return parameters.ContainsKey(name) && (bool)parameters[name];
        }

        public int GetInteger(string name)
        {
            return parameters.ContainsKey(name) ? (int)parameters[name] : 0;
        }

        public float GetFloat(string name)
        {
            return parameters.ContainsKey(name) ? (float)parameters[name] : 0;
        }
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    // Kept in memory for the life of the program.
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values = new Dictionary<string, string>();

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : "";
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored here. In Unity, this attribute makes AddComponent also add the
        /// required component when it is missing.
        /// </summary>
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    public enum Space { World, Self }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
