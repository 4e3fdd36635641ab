// Stand-in for the Unity engine (Physics, colliders): plain, nothing is simulated; raycasts on box and sphere colliders are real.
namespace UnityEngine
{
    /// <summary>
    /// A collider type that does not override Intersect is never hit by Physics.Raycast here,
    /// unlike Unity, where every kind of collider can be hit.
    /// </summary>
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;

        // Distance along the ray (normalized direction) to where it enters the collider, or null.
        internal virtual float? Intersect(Ray ray, out Vector3 normal) { normal = Vector3.zero; return null; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        // Slabs in the box's own space, where the transform's rotation and scale are undone.
        internal override float? Intersect(Ray ray, out Vector3 normal)
        {
            normal = Vector3.zero;
            var toLocal = transform.worldToLocalMatrix;
            var o = toLocal.MultiplyPoint3x4(ray.origin) - center;
            var d = toLocal.MultiplyVector(ray.direction);
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            int axis = 0;
            for (int i = 0; i < 3; i++)
            {
                float half = Mathf.Abs(size[i]) / 2f;
                if (Mathf.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < -half || o[i] > half) return null;
                    continue;
                }
                float t1 = (-half - o[i]) / d[i], t2 = (half - o[i]) / d[i];
                if (t1 > t2) { var t = t1; t1 = t2; t2 = t; }
                if (t1 > near) { near = t1; axis = i; }
                if (t2 < far) far = t2;
            }
            if (near > far || near < 0f) return null;
            var n = Vector3.zero;
            n[axis] = d[axis] > 0f ? -1f : 1f;
            normal = toLocal.transpose.MultiplyVector(n).normalized;
            return near;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        internal override float? Intersect(Ray ray, out Vector3 normal)
        {
            normal = Vector3.zero;
            var s = transform.lossyScale;
            float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
            var c = transform.TransformPoint(center);
            var oc = ray.origin - c;
            float b = Vector3.Dot(oc, ray.direction), disc = b * b - (oc.sqrMagnitude - r * r);
            if (disc < 0f || oc.sqrMagnitude < r * r) return null;
            float t = -b - Mathf.Sqrt(disc);
            if (t < 0f) return null;
            normal = (ray.GetPoint(t) - c).normalized;
            return t;
        }
    }

    public class Collider2D : Behaviour { }

    /// <summary>
    /// Empty here; Unity's Collision carries the other collider, the contact points and the
    /// relative velocity.
    /// </summary>
    public class Collision { }

    public class ControllerColliderHit { }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; internal set; }
        /// <summary>
        /// This is always the collider's own transform here; Unity gives the attached Rigidbody's
        /// transform when there is one.
        /// </summary>
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        // The nearest enabled collider hit within maxDistance on an active object whose layer is in layerMask.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default(RaycastHit);
            float best = maxDistance;
            bool found = false;
            foreach (var collider in Object.FindObjectsOfType<Collider>())
            {
                if (!collider.enabled || (layerMask & (1 << collider.gameObject.layer)) == 0) continue;
                var t = collider.Intersect(ray, out var normal);
                if (t == null || t.Value > best) continue;
                best = t.Value;
                found = true;
                hitInfo = new RaycastHit { point = ray.GetPoint(best), normal = normal, distance = best, collider = collider };
            }
            return found;
        }
    }
}
