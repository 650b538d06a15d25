// Stand-in for the engine's physics: box and sphere colliders with world bounds, raycasts and
// overlap queries over the enabled colliders of active objects filtered by layer mask, and a
// Rigidbody whose forces change its velocity. It runs no simulation: bodies don't move by themselves.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

    public partial class Collider : Component
    {
        bool enabledFlag = true;

        public bool enabled
        {
            get { return enabledFlag; }
            set { enabledFlag = value; }
        }

        /// <summary>The world-space distance along a unit ray to this collider, or -1 if missed.</summary>
        internal virtual float Intersect(Vector3 origin, Vector3 dir, out Vector3 normal)
        {
            normal = Vector3.zero;
            return -1f;
        }

        internal virtual bool OverlapsSphere(Vector3 centre, float radius) { return false; }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public Vector3 size { get; set; } = Vector3.one;

        internal override float Intersect(Vector3 origin, Vector3 dir, out Vector3 normal)
        {
            // Slab test in the box's local space.
            Vector3 o = transform.InverseTransformPoint(origin) - center;
            Vector3 d = transform.InverseTransformPoint(origin + dir) - center - o;
            Vector3 half = size / 2f;
            float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
            int axis = -1;
            float sign = 0f;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-9f)
                {
                    if (o[i] < -half[i] || o[i] > half[i]) { normal = Vector3.zero; return -1f; }
                    continue;
                }
                float t1 = (-half[i] - o[i]) / d[i], t2 = (half[i] - o[i]) / d[i];
                float s = -1f;
                if (t1 > t2) { (t1, t2) = (t2, t1); s = 1f; }
                if (t1 > tMin) { tMin = t1; axis = i; sign = s; }
                tMax = Math.Min(tMax, t2);
            }
            normal = Vector3.zero;
            if (tMax < tMin || tMax < 0f || axis < 0 || tMin < 0f)
            {
                return -1f;
            }
            Vector3 n = Vector3.zero;
            n[axis] = sign;
            normal = (transform.rotation * n).normalized;
            return tMin;
        }

        internal override bool OverlapsSphere(Vector3 centre, float radius)
        {
            // The sphere's centre in the box's own space, clamped to the box, taken back to world space.
            Vector3 half = size / 2f;
            Vector3 local = transform.InverseTransformPoint(centre) - center;
            Vector3 closest = transform.TransformPoint(center + Vector3.Max(Vector3.zero - half, Vector3.Min(local, half)));
            return (closest - centre).sqrMagnitude <= radius * radius;
        }
    }

    public partial class SphereCollider : Collider
    {
        public Vector3 center { get; set; } = Vector3.zero;
        public float radius { get; set; } = 0.5f;

        float WorldRadius
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            }
        }

        internal override float Intersect(Vector3 origin, Vector3 dir, out Vector3 normal)
        {
            Vector3 c = transform.TransformPoint(center);
            float r = WorldRadius;
            Vector3 oc = origin - c;
            float b = Vector3.Dot(oc, dir);
            float disc = b * b - (oc.sqrMagnitude - r * r);
            normal = Vector3.zero;
            if (disc < 0f || oc.sqrMagnitude <= r * r)
            {
                return -1f;
            }
            float t = -b - (float)Math.Sqrt(disc);
            if (t < 0f)
            {
                return -1f;
            }
            normal = (origin + dir * t - c).normalized;
            return t;
        }

        internal override bool OverlapsSphere(Vector3 centre, float radius)
        {
            float r = WorldRadius + radius;
            return (transform.TransformPoint(center) - centre).sqrMagnitude <= r * r;
        }
    }

    public partial struct RaycastHit
    {
        public Collider collider { get; set; }
        public float distance { get; set; }
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
    }

    public static partial class Physics
    {

        static IEnumerable<Collider> Colliders(int layerMask)
        {
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0)
                {
                    continue;
                }
                foreach (Collider c in go.GetComponents<Collider>())
                {
                    if (c.enabled)
                    {
                        yield return c;
                    }
                }
            }
        }

        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            Vector3 dir = direction.normalized;
            if (dir == Vector3.zero || maxDistance <= 0f)
            {
                return hits.ToArray();
            }
            foreach (Collider c in Colliders(layerMask))
            {
                float t = c.Intersect(origin, dir, out Vector3 normal);
                if (t >= 0f && t <= maxDistance)
                {
                    hits.Add(new RaycastHit { collider = c, distance = t, point = origin + dir * t, normal = normal });
                }
            }
            return hits.ToArray();
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            bool found = false;
            foreach (RaycastHit hit in RaycastAll(origin, direction, maxDistance, layerMask))
            {
                if (!found || hit.distance < hitInfo.distance)
                {
                    hitInfo = hit;
                    found = true;
                }
            }
            return found;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            var found = new List<Collider>();
            foreach (Collider c in Colliders(layerMask))
            {
                if (c.OverlapsSphere(position, radius))
                {
                    found.Add(c);
                }
            }
            return found.ToArray();
        }

        public static int OverlapSphereNonAlloc(Vector3 position, float radius, Collider[] results, int layerMask)
        {
            Collider[] found = OverlapSphere(position, radius, layerMask);
            int count = Math.Min(found.Length, results.Length);
            Array.Copy(found, results, count);
            return count;
        }
    }

    public partial struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    /// <summary>A body's mass, kinematic flag and velocity; forces change the velocity at once.</summary>
    public partial class Rigidbody : Component
    {
        public float mass { get; set; } = 1f;
        public bool isKinematic { get; set; }
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }

        /// <summary>
        /// In this stub the velocity changes during the call. Unity adds the force to the body and
        /// applies it at the next physics step, so a velocity read right after AddForce is still
        /// the old one there.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic)
            {
                return;
            }
            switch (mode)
            {
                case ForceMode.Force: velocity += force / mass * Time.fixedDeltaTime; break;
                case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
                case ForceMode.Impulse: velocity += force / mass; break;
                default: velocity += force; break;
            }
        }

        /// <summary>Pushes the body away from the explosion point (lowered by upwardsModifier), with
        /// the force falling off linearly to zero at the radius; a radius of 0 gives full force at any
        /// distance.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
        {
            Vector3 centre = explosionPosition - Vector3.up * upwardsModifier;
            Vector3 offset = transform.position - centre;
            float distance = (transform.position - explosionPosition).magnitude;
            float magnitude;
            if (explosionRadius == 0f)
            {
                magnitude = explosionForce;
            }
            else if (distance > explosionRadius)
            {
                return;
            }
            else
            {
                magnitude = explosionForce * (1f - distance / explosionRadius);
            }
            AddForce(offset.normalized * magnitude, mode);
        }
    }
}
