// Stand-in for the Unity engine's physics (not the engine): box colliders on world axes, trigger
// contacts and raycasts; no rigid bodies or forces.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        public bool isTrigger;

        /// <summary>
        /// The transform's scale is ignored, whereas Unity scales the box by it.
        /// </summary>
        internal Vector3 min { get { return transform.position + center - size * 0.5f; } }
        internal Vector3 max { get { return transform.position + center + size * 0.5f; } }

        internal bool Overlaps(Collider other)
        {
            Vector3 a = min, b = max, c = other.min, d = other.max;
            return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
        }

        // How far along the ray it enters the box, or -1 when it does not (slab test).
        internal float Enter(Ray ray)
        {
            float near = 0, far = float.MaxValue;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (d[i] == 0)
                {
                    if (o[i] < lo[i] || o[i] > hi[i])
                        return -1;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : -1;
        }
    }

    public class BoxCollider : Collider
    {
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Transform transform;
        public Vector3 point;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        // From the camera through a point of the screen, looking along +z.
        public Ray ScreenPointToRay(Vector3 pos)
        {
            float half = (float)Math.Tan(fieldOfView * Math.PI / 360);
            float x = (2 * pos.x / Screen.width - 1) * half * Screen.width / Screen.height;
            float y = (2 * pos.y / Screen.height - 1) * half;
            return new Ray(transform.position, new Vector3(x, y, 1));
        }
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            bool hit = false;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                float t = (layerMask & (1 << c.gameObject.layer)) != 0 ? c.Enter(ray) : -1;
                // A ray that starts inside a box gives t = 0 and counts as a hit, whereas Unity
                // does not detect colliders that the ray starts inside.
                if (t >= 0 && t <= nearest)
                {
                    nearest = t;
                    hit = true;
                    hitInfo = new RaycastHit { transform = c.transform, point = ray.origin + ray.direction * t };
                }
            }
            return hit;
        }

        // After the frame's Updates: OnTriggerEnter for each pair, one of them a trigger, whose
        // boxes overlap now and did not on the frame before.
        internal static void Step()
        {
            Collider[] all = Object.FindObjectsOfType<Collider>();
            var now = new HashSet<(Collider, Collider)>();
            var entered = new List<(Collider, Collider)>();
            for (int i = 0; i < all.Length; i++)
                for (int j = i + 1; j < all.Length; j++)
                {
                    Collider a = all[i], b = all[j];
                    if ((a.isTrigger || b.isTrigger) && a.Overlaps(b))
                    {
                        now.Add((a, b));
                        if (!touching.Contains((a, b)))
                            entered.Add((a, b));
                    }
                }
            touching = now;
            foreach (var (a, b) in entered)
            {
                Send(a, b);
                Send(b, a);
            }
        }

        static void Send(Collider to, Collider other)
        {
            if (to && other && to.gameObject.activeInHierarchy)
                foreach (MonoBehaviour b in to.gameObject.GetComponents<MonoBehaviour>())
                    Engine.Call(b, "OnTriggerEnter", other);
        }
    }
}
