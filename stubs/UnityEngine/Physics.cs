// Stand-in for the Unity engine's 2D physics data: bodies, colliders and their bounds, collision
// records and a bounds-based raycast. Nothing moves by itself: the driving program delivers
// movement and contacts.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        public float mass = 1;
        public float gravityScale = 1;
        public Vector2 centerOfMass;
        public Vector2 velocity;

        /// <summary>Changes the velocity by the force over this frame's time, divided by the mass.</summary>
        public void AddForce(Vector2 force) => velocity += force * (Time.deltaTime / mass);
    }

    public class PhysicsMaterial2D : Object { }

    public abstract class Collider2D : Behaviour
    {
        public PhysicsMaterial2D sharedMaterial;
        public abstract Bounds bounds { get; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public override Bounds bounds => transform.WorldBox(size);
    }

    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = new Vector2[0];
        public override Bounds bounds => transform.WorldBox(points);
    }

    public class EdgeCollider2D : Collider2D
    {
        public Vector2[] points = new Vector2[0];
        public override Bounds bounds => transform.WorldBox(points);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }
        public Collision2D(GameObject other) { gameObject = other; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public float distance;
    }

    public static class Physics2D
    {
        /// <summary>
        /// The first collider (scene order) whose bounds hold the origin, at distance 0; else the
        /// nearest one whose bounds the segment reaches; else an empty hit.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            List<Collider2D> colliders = Engine.SceneObjects(false)
                .SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            foreach (Collider2D c in colliders)
                if (c.bounds.Contains2D(origin))
                    return new RaycastHit2D { collider = c, distance = 0 };
            float length = Vector2.Distance(direction, Vector2.zero);
            RaycastHit2D best = new RaycastHit2D();
            if (length == 0) return best;
            Vector2 unit = direction / length;
            foreach (Collider2D c in colliders)
            {
                float? t = Entry(origin, unit, c.bounds);
                if (t.HasValue && t.Value <= distance && (best.collider == null || t.Value < best.distance))
                    best = new RaycastHit2D { collider = c, distance = t.Value };
            }
            return best;
        }

        /// <summary>Where a ray from outside the box enters it (slab test), or null.</summary>
        static float? Entry(Vector2 origin, Vector2 unit, Bounds box)
        {
            float near = 0, far = float.MaxValue;
            float[] o = { origin.x, origin.y }, d = { unit.x, unit.y };
            float[] min = { box.min.x, box.min.y }, max = { box.max.x, box.max.y };
            for (int axis = 0; axis < 2; axis++)
            {
                if (d[axis] == 0)
                {
                    if (o[axis] < min[axis] || o[axis] > max[axis]) return null;
                    continue;
                }
                float t1 = (min[axis] - o[axis]) / d[axis], t2 = (max[axis] - o[axis]) / d[axis];
                near = System.Math.Max(near, System.Math.Min(t1, t2));
                far = System.Math.Min(far, System.Math.Max(t1, t2));
            }
            return near <= far ? near : (float?)null;
        }
    }
}
