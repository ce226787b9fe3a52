// Stand-in for Unity's Camera, Ray, RaycastHit, Physics, Collider and BoxCollider: perspective
// rays against axis-aligned boxes. Not Unity's code.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>
        /// Fixed at 60 and not settable, unlike Unity's fieldOfView, a property that only defaults
        /// to 60.
        /// </summary>
        const float fieldOfView = 60;

        // A ray from the camera through a screen point in pixels, (0, 0) at the bottom left.
        public Ray ScreenPointToRay(Vector3 position)
        {
            float tanHalf = (float)Math.Tan(fieldOfView * Math.PI / 360);
            float aspect = (float)Screen.width / Screen.height;
            Vector3 direction = new Vector3((2 * position.x / Screen.width - 1) * tanHalf * aspect, (2 * position.y / Screen.height - 1) * tanHalf, 1);
            // The ray starts at the camera's position, whereas Unity starts it on the near clip
            // plane.
            return new Ray(transform.position, transform.rotation * direction);
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    // A box along the world axes around the object's position plus center.
    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = new Vector3(1, 1, 1);

        internal Vector3 min
        {
            get { return transform.position + center - size / 2; }
        }

        internal Vector3 max
        {
            get { return transform.position + center + size / 2; }
        }

        internal bool Overlaps(BoxCollider other)
        {
            for (int i = 0; i < 3; i++)
                if (min[i] > other.max[i] || other.min[i] > max[i])
                    return false;
            return true;
        }
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray)
        {
            RaycastHit hit;
            return Raycast(ray, out hit);
        }

        // The nearest box in front of the ray's origin.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (Component c in Host.components)
            {
                BoxCollider box = c as BoxCollider;
                if (box == null || !Host.Runs(box))
                    continue;
                float enter = 0, exit = float.MaxValue;
                int axis = -1;
                for (int i = 0; i < 3 && enter <= exit; i++)
                {
                    if (ray.direction[i] == 0)
                    {
                        if (ray.origin[i] < box.min[i] || ray.origin[i] > box.max[i])
                            exit = -1;
                        continue;
                    }
                    float t1 = (box.min[i] - ray.origin[i]) / ray.direction[i];
                    float t2 = (box.max[i] - ray.origin[i]) / ray.direction[i];
                    if (Math.Min(t1, t2) > enter)
                    {
                        enter = Math.Min(t1, t2);
                        axis = i;
                    }
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (axis < 0 || enter > exit || enter >= nearest)
                    continue;
                nearest = enter;
                float[] n = new float[3];
                n[axis] = ray.direction[axis] > 0 ? -1 : 1;
                hitInfo.point = ray.origin + ray.direction * enter;
                hitInfo.normal = new Vector3(n[0], n[1], n[2]);
                hitInfo.distance = enter;
                hitInfo.collider = box;
            }
            return nearest < float.MaxValue;
        }
    }
}
