// Stands in for the Unity engine's physics: colliders in the scene answer ray casts (a box
// collider by its oriented box, other colliders not), and Simulate sends the trigger messages for
// overlapping bounds. Nothing moves by itself.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Collects the colliders of active GameObjects that are not destroyed, anew for each query.
    /// Ray casts keep either the nearest box hit or every box hit that passes the layer mask.
    /// Simulate compares the pairs that overlap now with the set it stored on its last call.
    /// </summary>
    public enum CollisionDetectionMode2D { Discrete = 0, Continuous = 1 }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public class Rigidbody : Component { }

    public class Collider : Component
    {
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
        /// <summary>The world-space box around the collider; a point at the position for shapes not modelled.</summary>
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            return gameObject.activeInHierarchy && Hit(ray, maxDistance, ref hitInfo);
        }
        /// <summary>A ray that starts inside the collider does not hit it, as in Unity.</summary>
        internal virtual bool Hit(Ray ray, float maxDistance, ref RaycastHit hit) { return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        public override Bounds bounds
        {
            get
            {
                Vector3 half = size * 0.5f;
                var b = new Bounds(transform.TransformPoint(center), Vector3.zero);
                for (int i = 0; i < 8; i++)
                    b.Encapsulate(transform.TransformPoint(center + Vector3.Scale(half, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1))));
                return b;
            }
        }

        internal override bool Hit(Ray ray, float maxDistance, ref RaycastHit hit)
        {
            // The local image of the ray keeps its parameter, so the distances found are world distances.
            Matrix4x4 toLocal = transform.worldToLocalMatrix;
            Vector3 o = toLocal.MultiplyPoint3x4(ray.origin) - center, d = toLocal.MultiplyVector(ray.direction);
            Vector3 half = size * 0.5f, normal = Vector3.zero;
            float near = 0f, far = float.MaxValue;
            bool entered = false;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < -half[i] || o[i] > half[i]) return false;
                    continue;
                }
                float t1 = (-half[i] - o[i]) / d[i], t2 = (half[i] - o[i]) / d[i], side = -1f;
                if (t1 > t2) { float swap = t1; t1 = t2; t2 = swap; side = 1f; }
                if (t1 > near) { near = t1; normal = Vector3.zero; normal[i] = side; entered = true; }
                far = Mathf.Min(far, t2);
                if (near > far) return false;
            }
            if (!entered || near > maxDistance) return false;
            hit.point = ray.GetPoint(near);
            hit.normal = transform.TransformDirection(normal).normalized;
            hit.distance = near;
            hit.collider = this;
            return true;
        }
    }

    public class CapsuleCollider : Collider { }
    public class MeshCollider : Collider { }

    public static class Physics
    {
        public const int IgnoreRaycastLayer = 4;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        static readonly HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

        static List<Collider> Colliders()
        {
            var found = new List<Collider>();
            foreach (GameObject go in GameObject.all.ToArray())
                if (!go.destroyed && go.activeInHierarchy) found.AddRange(go.GetComponents<Collider>());
            return found;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = new RaycastHit();
            bool any = false;
            foreach (Collider c in Colliders())
            {
                var hit = new RaycastHit();
                if ((layerMask & (1 << c.gameObject.layer)) == 0 || !c.Hit(ray, maxDistance, ref hit)) continue;
                if (!any || hit.distance < hitInfo.distance) hitInfo = hit;
                any = true;
            }
            return any;
        }
        /// <summary>Every collider the ray hits, in no particular order.</summary>
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider c in Colliders())
            {
                var hit = new RaycastHit();
                if ((layerMask & (1 << c.gameObject.layer)) != 0 && c.Hit(ray, maxDistance, ref hit)) hits.Add(hit);
            }
            return hits.ToArray();
        }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        }

        /// <summary>
        /// Sends OnTriggerEnter and OnTriggerExit to both colliders of each pair that starts or stops
        /// overlapping, where one of them is a trigger and one has a Rigidbody.
        /// </summary>
        public static void Simulate(float step)
        {
            // The step argument is ignored and OnTriggerStay is never sent, unlike Unity, which
            // advances the simulation by step and sends OnTriggerStay every step while a pair
            // keeps overlapping.
            List<Collider> all = Colliders();
            var now = new HashSet<KeyValuePair<Collider, Collider>>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)) continue;
                    if (a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
                    if (a.bounds.Intersects(b.bounds)) now.Add(new KeyValuePair<Collider, Collider>(a, b));
                }
            foreach (var pair in now)
                if (touching.Add(pair)) Send(pair, "OnTriggerEnter");
            foreach (var pair in new List<KeyValuePair<Collider, Collider>>(touching))
                if (!now.Contains(pair)) { touching.Remove(pair); Send(pair, "OnTriggerExit"); }
        }

        static void Send(KeyValuePair<Collider, Collider> pair, string message)
        {
            if (pair.Key) pair.Key.SendMessage(message, pair.Value, SendMessageOptions.DontRequireReceiver);
            if (pair.Value) pair.Value.SendMessage(message, pair.Key, SendMessageOptions.DontRequireReceiver);
        }
    }
}
