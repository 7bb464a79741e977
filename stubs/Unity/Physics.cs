// Stand-in of the Unity engine (colliders and the raycast), not Unity's code. A collider is the
// box localScale.x by localScale.z around its object's position, in world x and y.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        internal bool holds(float x, float y)
        {
            Vector3 p = transform.position, s = transform.localScale;
            return Math.Abs(x - p.x) <= s.x / 2 && Math.Abs(y - p.y) <= s.z / 2;
        }

        internal bool overlaps(Collider other)
        {
            Vector3 p = transform.position, s = transform.localScale;
            Vector3 q = other.transform.position, t = other.transform.localScale;
            return Math.Abs(p.x - q.x) < (s.x + t.x) / 2 && Math.Abs(p.y - q.y) < (s.z + t.z) / 2;
        }
    }

    /// <summary>A ray along +z, as the only camera casts it.</summary>
    public struct Ray
    {
        internal Ray(Vector3 origin)
        {
            this.origin = origin;
        }

        public Vector3 origin { get; }
    }

    public struct RaycastHit
    {
        internal RaycastHit(Collider collider, Vector3 point)
        {
            this.collider = collider;
            this.point = point;
        }

        public Collider collider { get; }

        public Vector3 point { get; }
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest collider in front of the ray's origin whose box holds the ray; of two at the
        /// same depth, the one made later.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            Collider best = null;
            foreach (Collider c in Host.All<Collider>())
            {
                float z = c.transform.position.z;
                if (z >= ray.origin.z && c.holds(ray.origin.x, ray.origin.y) && (best == null || z <= best.transform.position.z)) best = c;
            }
            hitInfo = best == null ? default : new RaycastHit(best, new Vector3(ray.origin.x, ray.origin.y, best.transform.position.z));
            return best != null;
        }
    }
}
